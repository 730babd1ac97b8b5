/*
 * Lets a dragged topping (sauce, cream, lettuce or tomato) be dropped onto a plated hot dog or
 * bread item. Start turns the inspector flags into a topping key. OnTriggerStay latches the first
 * matching plate it overlaps and asks that plate's OnPlateItemScript whether the topping is
 * allowed; if it is, the plate is enlarged and reachedPlate is set. OnTriggerExit undoes this when
 * that plate is left. When the drag ends, MovableOnMouseUp calls ClickedDestination only if
 * reachedPlate is set, which turns on a topping child in GameManagerScript's plate array and hides
 * this sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemIngredientsScript : MonoBehaviour
{

    GameObject otherObject;

    /// <summary>
    /// Topping key sent to the plate checks; it stays empty when no flag is set.
    /// </summary>
    private string objectname = string.Empty;
    int num;

    public Availability availableHotDog;

    public bool sauce;
    public bool cream;


    public bool lettuce;
    public bool tomato;

    [HideInInspector]
    public bool reachedPlate;


    /// <summary>
    /// The two pairs are checked separately, so when a flag from each pair is set, the
    /// lettuce/tomato value wins; within a pair, sauce beats cream and lettuce beats tomato.
    /// </summary>
    void Start()
    {

        if (sauce)
        {
            objectname = "sauce";
        }
        else if (cream)
        {
            objectname = "cream";
        }

        if (lettuce)
        {
            objectname = "lettuce";
        }
        else if (tomato)
        {
            objectname = "tomato";
        }

    }

    /// <summary>
    /// Clears the latched plate on every enable, so a reused object starts with no target and
    /// MovableOnMouseUp does nothing until a new overlap.
    /// </summary>
    void OnEnable()
    {
        reachedPlate = false;
        otherObject = null;
       
    }

    public void MovableOnMouseUp()
    {
        Debug.Log("MovableOnMouseUp");
        // A drop anywhere but an accepted plate does nothing, and the item's sprite stays visible.
        if (!reachedPlate)
        {   
            return;
        }
        else
        {
            ClickedDestination();
        }

    }

    public void ClickedDestination()
    {
        
        Debug.Log("..........");

        // The branch is chosen by this object's name, while the key sent comes from the flags read
        // in Start. num is the child index the latched plate returns for this topping.
        if (gameObject.name.Contains("SauceBottle") || gameObject.name.Contains("creamstick"))
        {

            num = otherObject.gameObject.GetComponent<OnPlateItemScript>().checkHotDogVariations(objectname);

            Debug.Log("....1......");

            Debug.Log(num + "   ....2......  "+ availableHotDog.myPositionInArray);

            // The slot comes from the latched plate's Availability; for example, myPositionInArray
            // 2 with num 1 turns on child 1 of hotDogonPlates[2].
            GameManagerScript.instance.hotDogonPlates[availableHotDog.myPositionInArray].transform.GetChild(num).gameObject.SetActive(true);

            // Undoes the 1.2 enlargement applied in OnTriggerStay.
            GameManagerScript.instance.hotDogonPlates[availableHotDog.myPositionInArray].gameObject.transform.localScale = new Vector3(1.0f, 1.0f);

            // Only the renderer is turned off; the object and its collider stay active.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        else if (gameObject.name.Contains("tomato") || gameObject.name.Contains("lettuce"))
        {

            num = otherObject.gameObject.GetComponent<OnPlateItemScript>().checkBreadVariations(objectname);

            Debug.Log("....1......");

            Debug.Log(num + "   ....2......  " + availableHotDog.myPositionInArray);

            GameManagerScript.instance.BreadOmeletteonPlates[availableHotDog.myPositionInArray].transform.GetChild(num).gameObject.SetActive(true);

            GameManagerScript.instance.BreadOmeletteonPlates[availableHotDog.myPositionInArray].gameObject.transform.localScale = new Vector3(1.0f, 1.0f);

            gameObject.GetComponent<SpriteRenderer>().enabled = false;

        }


    }


    /// <summary>
    /// Runs on every physics step while overlapping, but the otherObject == null test latches only
    /// the first matching plate until OnTriggerExit clears it. The call with true only asks whether
    /// the topping is allowed. The plate is latched even when it refuses, so reachedPlate stays
    /// false and no other plate can be picked until this one is left.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (gameObject.name.Contains("SauceBottle") || gameObject.name.Contains("creamstick"))
        {
            if (other.name.Contains("hotdogonplate") && otherObject == null)
            {


                Debug.Log("entered   1" + other.name);

                availableHotDog = other.GetComponent<Availability>();

                otherObject = other.gameObject;

                Debug.Log("  test 1 ");

                if (other.gameObject.GetComponent<OnPlateItemScript>().checkHotDogVariations(objectname,true))
                {
                    other.gameObject.transform.localScale = new Vector3(1.2f, 1.2f);
                    reachedPlate = true;
                }
            }
        }

        if (gameObject.name.Contains("tomato") || gameObject.name.Contains("lettuce"))
        {
            if (other.name.Contains("breadonplate") && otherObject == null)
            {

                availableHotDog = other.GetComponent<Availability>();

                otherObject = other.gameObject;

                if (other.gameObject.GetComponent<OnPlateItemScript>().checkBreadVariations(objectname, true))
                {
                    other.gameObject.transform.localScale = new Vector3(1.2f, 1.2f);
                    reachedPlate = true;
                }
            }
        }
    }

    /// <summary>
    /// Only leaving the latched plate resets state; leaving any other plate is ignored.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.name.Contains("hotdogonplate") || other.name.Contains("breadonplate"))
        {
            if (otherObject != null && otherObject == other.gameObject)
            {
                otherObject = null;

                other.gameObject.transform.localScale = new Vector3(1.0f, 1.0f);

                Debug.Log("exit reached hotdog" + transform.name);
                reachedPlate = false;
            }
        }
    }
}
