using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using TouchScript.Gestures;



/// <summary>
/// A draggable topping or sauce spoon. Sprites follow myItemType, while sounds, plate IDs and bin
/// prices follow the exact gameObject.name, so the name must be one of the strings matched below.
/// </summary>
public class ExtraFoodScriptArena04 : MonoBehaviour
{

    [Header("Extra food item Type")]
    public ItemType myItemType;

    public bool canMove, MouseUp;
    public int speedOfObjects = 40;
    public bool isPicked = false;
    Vector3 screenPoint;
    Vector3 offset;

    float yPos;

    Vector3 startPos;
    Vector3 StartScale;

    BoxCollider bxc;
    Vector3 BoxColliderIntialSize;

    SpriteRenderer spt;

    SpriteRenderer ToppingsSpt;

    int check;

    GameObject otherObject = null;
    OnTriggerOtherObjectArena04 foodTriggerScript;
    DustBinArena04 dustbinScript;

    public enum ItemType
    {
        none, Cheese, Sauce, Pepperoni, Capsicum, Olives, Onions, drinks, IceCream
    }


    /// <summary>
    /// Home position and scale are captured once here. Every glide back and every re-enable returns
    /// to them.
    /// </summary>
    void Awake()
    {

        //Save Start Pos
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;

        bxc = GetComponent<BoxCollider>();

        BoxColliderIntialSize = bxc.size;

        if (myItemType == ItemType.Capsicum || myItemType == ItemType.Olives ||
            myItemType == ItemType.Onions || myItemType == ItemType.Cheese ||
            myItemType == ItemType.Pepperoni)
        {
            // ToppingsSpt is set only for these five types and stays null otherwise. Any code that
            // touches it needs the same type test.
            ToppingsSpt = transform.GetChild(0).GetComponent<SpriteRenderer>();
        }
    }

    void OnEnable()
    {
        // Each enable restores home position, scale, collider size and drop result. This undoes a
        // drag that was cut short by deactivation.
        gameObject.transform.position = new Vector3(startPos.x,
                                                    startPos.y);
        gameObject.transform.localScale = new Vector3(StartScale.x,
                                                    StartScale.y);
        check = 0;

        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);

        // Handlers are added here and removed in OnDisable, so repeated enables don't stack them.
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
    }

    // Use this for initialization
    void Start()
    {

        spt = gameObject.GetComponent<SpriteRenderer>();

    }


    void pressedhandler(object sender, System.EventArgs e)
    {
        if (canMove)
        {
            switch (this.gameObject.name)
            {
                case "CapsicumServing":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.capsicumSound);
                    break;
                case "OlivesServing":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.olivesSound);
                    break;
                case "OnionsServing":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.onionsSound);
                    break;
                case "PepperoniServing":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.pepperoniSound);
                    break;
                case "CheeseServing":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.cheeseSound);
                    break;
                case "SauceServingSpoon":
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.tamotoSauceSound);
                    break;
            }

            isPicked = true;
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            // The pointer offset keeps the point where the item was grabbed instead of snapping
            // its centre to the finger, and screenPoint.z keeps its depth.
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

            yPos = gameObject.transform.position.y;

            if (myItemType == ItemType.Sauce)
            {
                //======ON
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (myItemType == ItemType.Capsicum || myItemType == ItemType.Olives ||
                     myItemType == ItemType.Onions || myItemType == ItemType.Cheese ||
                     myItemType == ItemType.Pepperoni)
            {
                ToppingsSpt.enabled = true;
            }

            isPicked = true;

            // The trigger box shrinks while dragging. It returns to BoxColliderIntialSize when the
            // glide ends and on enable.
            bxc.size = new Vector3(0.25f, 0.25f);

            GamePlayAssistance.pickUpShortLayers(this.gameObject.transform);

            GamePlayAssistance.scaleUpObject(this.gameObject.transform);
            // The offset was taken before this lift, and OnMouseDrag adds the same 1 unit. This
            // keeps the item lifted instead of dropping back on the first drag frame.
            transform.position = new Vector2(transform.position.x, yPos + 1f); //THIS LINE IS FOR FINGER UP

        }
    }

    void OnMouseDrag()
    {
        if (canMove)
        {
            //This Function is used only for mouseup point
            isPicked = true;

            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,
                                                    Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition =
                Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

            // This adds the same 1 unit lift as the press handler.
            curPosition = new Vector3(curPosition.x,
                                     curPosition.y + 1f, curPosition.z);
            transform.position = curPosition;

            bxc.size = new Vector3(0.25f, 0.25f);

        }
    }

    void releasedHandler(object sender, System.EventArgs e)
    {
        Debug.Log("-----------releasedHandler  ");
        StartCoroutine(postReleasedHandler());
    }

    IEnumerator postReleasedHandler()
    {
        // A release that arrives during the glide back does nothing.
        if (canMove)
        {
            isPicked = false;

            // Result codes: 0 means no target, 1 means placed on a food, 2 means dropped in the
            // bin.
            check = triggerObjects();


            if (check == 0)
            {
                Debug.Log("0   Other gameobject is  null ");
                StartCoroutine(MoveToPosition());

            }
            else if (check == 2)
            {
                if (this.gameObject.name.Contains("SauceServingSpoon"))
                {
                    transform.GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    // The collider is disabled so the item triggers nothing on its way back.
                    // MoveToPosition re-enables it at the end.
                    bxc.enabled = false;
                    ToppingsSpt.enabled = false;
                }

                StartCoroutine(MoveToPosition());
            }
            else if (check == 1)
            {
                switch (this.gameObject.name)
                {
                    case "PepperoniServing":
                    case "CheeseServing":
                    case "CapsicumServing":
                    case "OlivesServing":
                    case "OnionsServing":
                        transform.GetChild(0).
                                       GetComponent<SpriteRenderer>().
                                       enabled = false;
                        break;

                    case "SauceServingSpoon":
                        //======tomato sauce
                        transform.GetChild(0).gameObject.SetActive(true);
                        transform.GetChild(1).gameObject.SetActive(false);
                        break;
                }

                bxc.enabled = false;
                StartCoroutine(MoveToPosition());
            }
        }
        yield return null;

    }

    IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();

        transform.localEulerAngles = Vector3.zero;

        // While this is false for the whole glide, presses, drags and releases are all ignored.
        canMove = false;


        float distance = Vector3.Distance(transform.position, startPos);
        // The item moves at speedOfObjects units per second, so at 40 a drop 4 units away returns
        // in about 0.1 s. It stops within 0.1 units, then snaps exactly to startPos.
        while (distance > 0.1f)
        {
            float step = speedOfObjects * Time.deltaTime;

            transform.position =
                Vector3.MoveTowards(transform.position, startPos, step);
            distance = Vector3.Distance(transform.position, startPos);
            yield return 0;
        }

        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);

        canMove = true;
        transform.position = startPos;

        bxc.enabled = true;

        // The return sound depends on the drop: a sauce spoon plays it only when it was placed,
        // and a topping plays it only when it was neither placed nor binned.
        if (myItemType == ItemType.Sauce)
        {
            if (transform.GetChild(0).gameObject.activeInHierarchy)
            {
                SoundScript._instance
              .playMe(SoundManagerScriptArena04.instance.tamotoSauceSound);
            }

            //==========OFF
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (myItemType == ItemType.Capsicum || myItemType == ItemType.Olives ||
                 myItemType == ItemType.Onions || myItemType == ItemType.Cheese ||
                 myItemType == ItemType.Pepperoni)
        {
            // If the sprite is still shown, the item came back without being placed or binned. The
            // placed and binned branches both hide it.
            if (ToppingsSpt.enabled)
            {
                switch (this.gameObject.name)
                {
                    case "CapsicumServing":
                        SoundScript._instance
                      .playMe(SoundManagerScriptArena04.instance.capsicumSound);
                        break;

                    case "OlivesServing":
                        SoundScript._instance
                      .playMe(SoundManagerScriptArena04.instance.olivesSound);
                        break;

                    case "OnionsServing":
                        SoundScript._instance
                      .playMe(SoundManagerScriptArena04.instance.onionsSound);
                        break;

                    case "PepperoniServing":
                        SoundScript._instance
                      .playMe(SoundManagerScriptArena04.instance.pepperoniSound);
                        break;

                    case "CheeseServing":
                        SoundScript._instance
                      .playMe(SoundManagerScriptArena04.instance.cheeseSound);
                        break;
                }
            }

            ToppingsSpt.enabled = false;
        }


        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);

    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.name)
        {
            case "FoodGroup":
                OnTriggerOtherObjectArena04 previousFoodScript = foodTriggerScript;
                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena04>();
                switch (this.gameObject.name)
                {
                    case "SauceServingSpoon":
                        // Only a food that isn't cooked and doesn't already have this topping gets
                        // highlighted. For any other food, otherObject stays unset, so a drop
                        // there returns 0.
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.SauceBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                // A localScale.x above 1 is treated as the highlight mark. Every
                                // other food is shrunk back so only one food is the target.
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "PepperoniServing":
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.PepperoniBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "CheeseServing":
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.CheeseBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "CapsicumServing":
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.CapsicumBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "OlivesServing":
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.OlivesBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "OnionsServing":
                        if (!foodTriggerScript.IsCoocked &&
                            !foodTriggerScript.OnionsBool)
                        {
                            for (int i = 0;
                                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena04GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance
                                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }

                            otherObject = other.gameObject;
                            foodTriggerScript = other.
                                                         GetComponent<OnTriggerOtherObjectArena04>();

                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;
                }
                if (otherObject != other.gameObject)
                {
                    foodTriggerScript = previousFoodScript;
                }
                break;

            case "dustbin_main":
                otherObject = other.gameObject;
                // The collider named "dustbin_main" must carry DustBinArena04. The lid opens on
                // entry and closes on exit.
                dustbinScript = other.GetComponent<DustBinArena04>();
                dustbinScript.OpenDustbin();
                break;
        }
    }

    void OnTriggerExit(Collider other)
    {
        switch (other.name)
        {
            case "FoodGroup":
                switch (this.gameObject.name)
                {
                    case "SauceServingSpoon"://Tamoto
                    case "PepperoniServing"://Pepperoni
                    case "CheeseServing"://Cheese
                    case "CapsicumServing"://Capsicum
                    case "OlivesServing":
                    case "OnionsServing":
                        // The target is cleared only when leaving the enlarged (highlighted) food.
                        // Leaving a food that was never highlighted keeps the current target.
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;
                }

                break;

            case "dustbin_main":
                {
                    // A bin drop clears dustbinScript in triggerObjects, so this exit can arrive
                    // with it already null.
                    if (dustbinScript != null)
                    {
                        dustbinScript.CloseDustbin();
                    }



                    otherObject = null;
                    dustbinScript = null;
                }
                break;
        }
    }

    int triggerObjects()
    {
        // This is null when nothing is under the item, or when the only food under it was refused
        // on entry.
        if (otherObject != null)
        {
            if (otherObject.name.Contains("dustbin_main"))
            {
                // PlayDustbinAnimation clears the bin's total, so this item's cost is added after
                // that call. The bin's coroutine reads the total only after its 0.01 s wait, so
                // the cost is included.
                dustbinScript.PlayDustbinAnimation();
                dustbinScript
              .currentGoldLossByItemName(this.gameObject.name, false);

                otherObject = null;
                dustbinScript = null;

                return 2;
            }
            else
            {


                // Plate IDs: 0 cheese, 1 sauce, 2 pepperoni, 3 capsicum, 4 olives, 5 onions. IDs
                // 1–5 are the ones DustBinArena04 prices from a plate list.
                switch (this.gameObject.name)
                {
                    case "CheeseServing":
                        foodTriggerScript.putFoodItemsOnPlate(0);
                        break;

                    case "SauceServingSpoon":
                        foodTriggerScript.putFoodItemsOnPlate(1);
                        break;

                    case "PepperoniServing":
                        foodTriggerScript.putFoodItemsOnPlate(2);
                        break;

                    case "CapsicumServing":
                        foodTriggerScript.putFoodItemsOnPlate(3);
                        break;

                    case "OlivesServing":
                        foodTriggerScript.putFoodItemsOnPlate(4);
                        break;

                    case "OnionsServing":
                        foodTriggerScript.putFoodItemsOnPlate(5);
                        break;
                }

                otherObject = null;
                foodTriggerScript = null;

                // Every food on the table is shrunk here to clear the highlight once the item is
                // placed.
                for (int i = 0;
                     i < Arena04GameManager.instance.FoodOnTable.Length; i++)
                {
                    GamePlayAssistance
                  .scaleDownObject(Arena04GameManager.instance.FoodOnTable[i].transform);
                }
                return 1;
            }

        }
        else
        {
            return 0;
        }

    }


    void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }
}
