/*
 * Static helpers that resize a picked-up object and move its sprites between the "PickUpItems" and
 * "Default" sorting layers, choosing the case by substring matches on the object's name, plus an
 * internet reachability check. The scale and layer methods change the passed transform in place
 * and return its GameObject, so a caller can chain them. Within each method the name tests run in
 * order and the first match wins.
 */
using UnityEngine;

public static class GamePlayAssistance 
{



    public static GameObject scaleUpObject(Transform objT)
    {

        // The first matching branch decides the scale: a name containing both "CupBlank" and
        // "FoodGroup" gets 1.5, not 1.15. The two-argument Vector3 sets z to 0.
        if(objT.name.Contains("CupBlank") || objT.name.Contains("DoNut"))
        {
            objT.localScale = new Vector3(1.5f, 1.5f);
        }
        else if(objT.name.Contains("scallionServing") || objT.name.Contains("lettuceServing") || objT.name.Contains("tomatoSeving"))
        {
            objT.localScale = new Vector3(1, 1);
        }
        else if (objT.name.Contains("celerySeving") || objT.name.Contains("sauceServing"))
        {
            objT.localScale = new Vector3(1.5f, 1.5f);
        }
        else if (objT.name.Contains("lemonServing") )
        {
            objT.localScale = new Vector3(2, 2);
        }
        else if (objT.name.Contains("FoodGroup"))
        {
            objT.localScale = new Vector3(1.15f, 1.15f);
        }
        else
        {
            // Any name that matches none of the substrings above gets 1.25.
            objT.localScale = new Vector3(1.25f, 1.25f);
        }

        return objT.gameObject;
    }

    public static GameObject scaleDownObject(Transform objT)
    {

        // Only these serving names shrink to 0.7; every other object returns to 1, so
        // "lemonServing", scaled up to 2, comes back to 1 here.
        if (objT.name.Contains("celerySeving") || objT.name.Contains("sauceServing") || objT.name.Contains("scallionServing")    || objT.name.Contains("lettuceServing")  || objT.name.Contains("tomatoSeving") )
        {
            objT.localScale = new Vector3(0.7f, 0.7f);
        }
        else
        {
            objT.localScale = new Vector3(1f, 1f);
        }

        return objT.gameObject;
    }

    /// <summary>
    /// Each renderer this touches must have a SpriteRenderer, or the property access throws.
    /// "IceCreamCup" sets itself and its first child, and "CupBlank" sets only itself.
    /// </summary>
    public static GameObject pickUpShortLayers(Transform objT)
    {
        if (objT.name.Contains("IceCreamCup"))
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "PickUpItems";
            objT.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = "PickUpItems";

            return objT.gameObject;
        }
        else if (objT.name.Contains("CupBlank"))
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "PickUpItems";
            return objT.gameObject;
        }

        // A childless object gets its own layer set. Otherwise only its direct children are set
        // and the parent's layer is left unchanged.
        if (objT.childCount == 0)
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "PickUpItems";
            return objT.gameObject;
        }

        for (int a = 0; a < objT.childCount; a++)
        {
            objT.GetChild(a).GetComponent<SpriteRenderer>().sortingLayerName = "PickUpItems";
        }

       
        return objT.gameObject;
    }
    /// <summary>
    /// Uses the same branch order as pickUpShortLayers and restores "Default" on the same
    /// renderers.
    /// </summary>
    public static GameObject pickDownShortLayers(Transform objT)
    {

        if (objT.name.Contains("IceCreamCup"))
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
           objT.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = "Default";

           return objT.gameObject;
        }else if (objT.name.Contains("CupBlank"))
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            return objT.gameObject;
        }

        if (objT.childCount == 0)
        {
            objT.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            return objT.gameObject;
        }

        for (int a = 0; a < objT.childCount; a++)
        {
            objT.GetChild(a).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        }

        return objT.gameObject;
    }

   
    /// <summary>
    /// Tests only the reported reachability state and makes no request, so true does not prove that
    /// a server can be reached.
    /// </summary>
    public static bool checkingConnection()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Error. Check internet connection!");
            return false;
        }

        else
            return true;


    }

}
