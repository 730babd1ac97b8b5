/*
 * Runs one customer's visit to a table in arenas "1" to "5", chosen by
 * DynamicUIScript.instance.ArenaNum. MoveToPosition walks the customer in. On arrival it sets
 * orderPlaced and calls GetOrder, which passes through CustomerFoodDemand, CheckForOrder and
 * SetEatableOrders to fill the arena's order list and lay the dishes out as plate children 5 to 7.
 * Update counts waiting time, and on every 15th frame Expressions redraws the patience bar and
 * face and can send the customer away. Each served dish arrives through a RemoveOrderNNFromBoard
 * method, whose coroutine adds coins, bonus and XP and, after the last dish, calls
 * MoveToEndPosition. That method hands the totals to a coin image, guards the leave with
 * moveToendpositionBool, and after 0.1 s calls MoveToPosition(toOrder = false), which resets the
 * object, puts it back in the handler's customerPool and may end the level.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Instances are reused from CustomerHandlerScript.customerPool, and Start runs only once per
/// object, so state that must be fresh for each visit is reset inside MoveToPosition rather than in
/// Start.
/// </summary>
public class CustomerScript : MonoBehaviour
{
    public List<LevelManagerScript.Orders> myOrder = new List<LevelManagerScript.Orders>();
    /// <summary>
    /// One order list per arena. Only the list for the current ArenaNum is filled, served from and
    /// cleared. List positions 0, 1 and 2 line up with plate children 5, 6 and 7 when a dish is
    /// glowed or removed.
    /// </summary>
    public List<LevelManagerScript.Orders01> myOrder01 = new List<LevelManagerScript.Orders01>();
    public List<LevelManagerScript.Orders02> myOrder02 = new List<LevelManagerScript.Orders02>();
    public List<LevelManagerScript.Orders03> myOrder03 = new List<LevelManagerScript.Orders03>();
    public List<LevelManagerScript.Orders04> myOrder04 = new List<LevelManagerScript.Orders04>();
    public List<LevelManagerScript.Orders05> myOrder05 = new List<LevelManagerScript.Orders05>();

    float eyesTimer = 0f;   //Lence Animation Timer
    bool eyesFull = false;  //Is Lence Too close to eyes.

    public bool mMale = true; //Is Character Male

    /// <summary>
    /// Set by MoveToEndPosition and cleared only when MoveToPosition begins the walk out. While it
    /// is true, the RemoveOrderNNFromBoard calls and further leave requests do nothing, so a
    /// customer is paid and sent off once per visit.
    /// </summary>
    bool moveToendpositionBool;

    /// <summary>
    /// True from arrival at the table until the walk out begins; both transitions happen in
    /// MoveToPosition.
    /// </summary>
    public bool CustomerOnTable = false;

    int coconutWaterTimeCount = 1;

    /// <summary>
    /// Number of frames between patience checks in Update. With 15, Expressions runs on frames 15,
    /// 30, 45 and so on, about four times a second at 60 frames per second.
    /// </summary>
    int interval = 15;

    /// <summary>
    /// Order numbers in the order SetEatableOrders received them during this visit; emptied when
    /// the customer is returned to the pool.
    /// </summary>
    List<int> myOrderPos = new List<int>();
    /// <summary>
    /// Patience limit in seconds, read in Start from CustomerHandlerScript.CustomerDynamicData at
    /// index CustomerNumber. Update sends the customer away once myWaitingTime reaches it.
    /// </summary>
    public float customerWaitingTime = 0f;
    /// <summary>
    /// Seconds waited since the order opened. It grows in Update, is shifted by each non-final
    /// dish, is set to 0 by an extra-food serve and by every MoveToPosition, and is capped at
    /// customerWaitingTime in Expressions.
    /// </summary>
    public float myWaitingTime = 0f;
    /// <summary>
    /// This customer's table spot. It selects the coin image in MoveToEndPosition and is added back
    /// to availablePositions when the customer leaves without being served.
    /// </summary>
    public int positionTaken = 0;
    /// <summary>
    /// True while the order is open; Update counts time and runs patience checks only while it is
    /// set. MoveToEndPosition also reads it: if it is already false, the leave is treated as a
    /// timeout and the bonus is dropped.
    /// </summary>
    public bool orderPlaced = false;
    /// <summary>
    /// The order bubble. Its active state tells Expressions and RemoveOrderExtraFoodFromBoard
    /// whether the main order is still open, and so whether the customer may leave.
    /// </summary>
    public GameObject orderPanel;
    /// <summary>
    /// Shown on arrival when the roll asks for extra food; hidden when that request is served, runs
    /// out, or the customer leaves.
    /// </summary>
    public GameObject ExtraFoodOrderPanel;
    /// <summary>
    /// Marker objects whose x and y positions SetEatableOrders copies to the dishes: slot 1 for one
    /// dish, slots 3 and 4 for two, slots 0, 1 and 2 for three.
    /// </summary>
    public GameObject[] placeForOders;
    /// <summary>
    /// Its colour also serves as the mood state: MoveToEndPosition reads green, yellow or red back
    /// from it to choose a voice line.
    /// </summary>
    public SpriteRenderer waitingSlider;
    public SpriteRenderer ExtraFoodWatingSlider;
    /// <summary>
    /// Walk animation, played while MoveToPosition moves the customer and stopped at the end of
    /// each walk. Its SpriteRenderer is the body whose sorting order changes during walks.
    /// </summary>
    public Animation myAnimation;
    public SpriteRenderer eatableOrder;
    /// <summary>
    /// Parent of the dish objects. Children 5, 6 and 7 are taken to be the first, second and third
    /// dish of the current order.
    /// </summary>
    public GameObject plateOfEatableOrder;
    public GameObject drinkingOrder;

    /// <summary>
    /// Totals earned during one visit. Serves add to them, MoveToEndPosition copies them to the
    /// coin image, and MoveToPosition zeroes them at the start of each walk.
    /// </summary>
    public int coinsSpent = 0;
    public int Bonus = 0;
    public int Xp = 0;

    /// <summary>
    /// Disabled for the whole walk and enabled again only on arrival at the table.
    /// </summary>
    public BoxCollider myCollider;

    /// <summary>
    /// Optional. Every use is null-checked, so a customer without a face sprite skips the mood
    /// sprite and sorting changes for it.
    /// </summary>
    public SpriteRenderer myFacialExpression;
    public SpriteRenderer myBody;
    public SpriteRenderer charctersAccessories;
    /// <summary>
    /// Face sprites chosen in Expressions by remaining patience: index 2 at 75% or more, 0 from
    /// 50%, 1 from 25%, and 3 below 25%. Index 2 is also set on arrival.
    /// </summary>
    public Sprite[] expressions;
    /// <summary>
    /// The eye-part sorting orders are changed only when myEyes is assigned.
    /// </summary>
    public SpriteRenderer EyeLences;
    public SpriteRenderer myEyes;
    public SpriteRenderer myBackEyes;
    Animator EyeLencesAnimator;
    Animator myEyesAnimator;

    public int noOfOrders = 0;
    public bool tutorialOn = false;
    Vector3 scaleOfEatableOrder;

    public float i;
    public int coinsWithoutPaying;
    /// <summary>
    /// Set by any serve, whether a dish or the extra food. It decides whether positionTaken is
    /// returned on leaving and whether an expired extra-food request plays its drop sound. It is
    /// cleared at the start of the walk out.
    /// </summary>
    bool customerSurvedwithfood;
    /// <summary>
    /// AudioSource on this object, taken in Start and used for the voice lines in
    /// MoveToEndPosition.
    /// </summary>
    AudioSource audio;
    /// <summary>
    /// Remaining patience fraction from the last Expressions run, where 1 is full and 0 is none. In
    /// arena 3, MoveToEndPosition counts an unhappy customer when it is below 0.25.
    /// </summary>
    float sliderValue;
    /// <summary>
    /// Index into CustomerHandlerScript.CustomerDynamicData that gives this customer's patience
    /// limit.
    /// </summary>
    public int CustomerNumber;
    int tempUpgrade;
    /// <summary>
    /// Number of the dish being served, compared with each arena's drink number to report a drink
    /// sale.
    /// </summary>
    int orderAchivement;

    // Use this for initialization
    void Start()
    {
        // The timer starts unpaused. On each arrival MoveToPosition decides again whether a
        // tutorial level pauses it.
        stopCustomerWatingTime = false;
        // Cached here so MoveToPosition can enable these animators on arrival and disable them
        // after walking out.
        EyeLencesAnimator = EyeLences.gameObject.GetComponent<Animator>();
        myEyesAnimator = myEyes.gameObject.GetComponent<Animator>();
        placeAsPerOrderCount = 0;
        // All five arenas read the same table. For any other arena string, customerWaitingTime
        // keeps whatever value it already had.
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
            case "2":
            case "3":
            case "5":
            case "4":
                customerWaitingTime = CustomerHandlerScript._instance.CustomerDynamicData[CustomerNumber];
                break;
		}

		scaleOfEatableOrder = plateOfEatableOrder.transform.localScale;

		// A new customer has not been served, so leaving now would hand back the table spot.
		customerSurvedwithfood = false;

        audio = GetComponent<AudioSource>();
        // Replaces the list from the field initialiser. MoveToPosition empties it again each time
        // the customer leaves.
        myOrderPos = new List<int>();
        cornSurved = false;
        cornRemoved = false;
    }

    /// <summary>
    /// Scales the plate dish matching orderNo in the arena-1 list, up to 1.2 when glow is true and
    /// back to 1 otherwise. Its list position picks child 5, 6 or 7. Every position holding that
    /// order is changed, so a repeated dish scales all its copies. An order missing from myOrder01,
    /// or found at position 3 or later, leaves the plate as it is. Only myOrder01 is searched, so
    /// in the other arenas the call changes nothing.
    /// </summary>
    public void glowFoodCustomer(bool glow, LevelManagerScript.Orders01 orderNo)
    {
        if (glow)
        {
            for (int a = 0; a < myOrder01.Count; a++)
            {
                if (myOrder01[a] == orderNo)
                {
                    // Position 0 maps to child 5, position 1 to child 6 and position 2 to child 7,
                    // the same mapping the serve coroutines use when they destroy a dish.
                    if (a == 0)
                    {
                        plateOfEatableOrder.transform.GetChild(5).gameObject.transform.localScale = new Vector2(1.2f, 1.2f);
                    }
                    else if (a == 1)
                    {
                        plateOfEatableOrder.transform.GetChild(6).gameObject.transform.localScale = new Vector2(1.2f, 1.2f);
                    }
                    else if (a == 2)
                    {
                        plateOfEatableOrder.transform.GetChild(7).gameObject.transform.localScale = new Vector2(1.2f, 1.2f);
                    }

                }
            }
        }
        else
        {
            // Same search as the glow branch, restoring unit scale to whichever dish was enlarged.
            for (int a = 0; a < myOrder01.Count; a++)
            {
                if (myOrder01[a] == orderNo)
                {
                    if (a == 0)
                    {
                        plateOfEatableOrder.transform.GetChild(5).gameObject.transform.localScale = new Vector2(1f, 1f);
                    }
                    else if (a == 1)
                    {
                        plateOfEatableOrder.transform.GetChild(6).gameObject.transform.localScale = new Vector2(1f, 1f);
                    }
                    else if (a == 2)
                    {
                        plateOfEatableOrder.transform.GetChild(7).gameObject.transform.localScale = new Vector2(1f, 1f);
                    }
                }
            }
        }
    }

    // Update is called once per frame
    int randSoundValue = 0; //Random number to enable or disable customer dialog.
    /// <summary>
    /// Time is counted only while an order is open and no tutorial has paused it. The check block
    /// below still runs on every 15th frame while the timer is paused, so the face and bar stay
    /// current.
    /// </summary>
    void Update()
    {
        if (orderPlaced && !stopCustomerWatingTime)
        {
            myWaitingTime += Time.deltaTime;
        }
        // Checks run only on frames divisible by interval, so the deadline can pass up to 14
        // frames before the customer reacts.
        if (Time.frameCount % interval == 0 && orderPlaced)
        {
            // Expressions runs before the deadline checks. When the bubble was hidden on an
            // earlier check frame, Expressions can already start the leave here while orderPlaced
            // is still true.
            Expressions();

            // The bubble is hidden one second before the deadline. With customerWaitingTime 30,
            // this happens on the first check frame at or after 29 s waited.
            if (myWaitingTime >= customerWaitingTime - 1f)
            {
                orderPanel.SetActive(false);
            }

            // orderPlaced is cleared before MoveToEndPosition is called, so that method treats
            // this as a timeout and pays no bonus.
            if (myWaitingTime >= customerWaitingTime)
            {
                orderPlaced = false;
                MoveToEndPosition();
            }
        }
    }

    /// <summary>
    /// Roll made on arrival; a value of 2 means the customer asks for extra food.
    /// </summary>
    int extraFoodPossibilities;
    [HideInInspector]
    public bool IsAskingForExtraFood = false;
    /// <summary>
    /// Turns waited time into a remaining fraction, then recolours the bar, swaps the face and sets
    /// the bar's height to that fraction. Example: with customerWaitingTime 40 and myWaitingTime
    /// 25, 25/40 = 0.625 has been used and 0.375 remains, so the bar turns yellow and
    /// expressions[1] is shown. It also runs the 5-second extra-food countdown and starts the leave
    /// once no request is pending and the order bubble is hidden.
    /// </summary>
    public void Expressions()
    {
        // The clamp keeps the fraction between 0 and 1, so the bar's height never goes negative
        // once the deadline has passed.
        if (myWaitingTime > customerWaitingTime)
        {
            myWaitingTime = customerWaitingTime;
        }
        float rate = (myWaitingTime) / (customerWaitingTime);
        float a = rate;
        a = 1f - a;
        sliderValue = a;
        // Below a quarter of patience left, the bar is red and expressions[3] is shown.
        // MoveToEndPosition later plays an angry line for red.
        if (a < 0.25f)
        {
            waitingSlider.color = Color.red;
            if (myFacialExpression != null)
            {
                myFacialExpression.sprite = expressions[3];
            }
        }
        else if (a >= 0.25f && a < 0.5f)
        {
            // From a quarter to a half left, yellow with expressions[1].
            waitingSlider.color = Color.yellow;
            if (myFacialExpression != null)
            {
                myFacialExpression.sprite = expressions[1];
            }
        }
        else if (a >= 0.5f && a < 0.75f)
        {
            // In the 0.5 to 0.75 band the bar keeps the colour set by an earlier band, which is
            // green while time has only moved forward.
            if (myFacialExpression != null)
            {
                myFacialExpression.sprite = expressions[0];
            }
        }
        else if (a >= 0.75f)
        {
            // Three quarters or more left: green with expressions[2], the same sprite
            // MoveToPosition sets on arrival.
            waitingSlider.color = Color.green;
            if (myFacialExpression != null)
            {
                myFacialExpression.sprite = expressions[2];
            }
        }
        // Only the y scale follows the fraction. With 0.375 left, the y scale becomes 0.375; x and
        // z are kept.
        waitingSlider.transform.localScale = new Vector3(waitingSlider.transform.localScale.x, a, waitingSlider.transform.localScale.z);


        // The extra-food request has its own fixed 5-second window, measured on the same
        // myWaitingTime. At 2 s waited its bar's y scale is 1 - 2/5 = 0.6; x and z are copied from
        // the main bar.
        if (myWaitingTime < 5 && IsAskingForExtraFood)
        {
            ExtraFoodWatingSlider.transform.localScale = new Vector3(waitingSlider.transform.localScale.x, 1 - (myWaitingTime / 5), waitingSlider.transform.localScale.z);
        }
        else
        {
            // Reached once the 5 s window has passed or when no request is pending. A request that
            // ran out before anything was served plays the drop sound once, because the flag is
            // cleared right after.
            if (customerSurvedwithfood == false && IsAskingForExtraFood == true)
            {
                SoundScript._instance.playMe(SoundScript._instance.ExtraFoodDrop);
            }
            IsAskingForExtraFood = false;
            ExtraFoodOrderPanel.SetActive(false);
            // Leaves only when the order bubble is already hidden, meaning the main order was
            // finished or is about to time out. Later check frames reach this call again, and
            // MoveToEndPosition's own guard makes those repeat calls do nothing.
            if (!orderPanel.activeInHierarchy)
            {
                MoveToEndPosition();
            }
        }
    }



    bool cornSurved = false;
    bool cornRemoved = false;
    #region FoodGeneration
    /// <summary>
    /// Hides the plate, then builds the order for arenas 1 to 5; any other arena string leaves the
    /// customer with no dishes. Called from MoveToPosition right after orderPlaced is set.
    /// </summary>
    void GetOrder()
    {
        plateOfEatableOrder.SetActive(false);

        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                CustomerFoodDemand();
                break;
            case "2":
                CustomerFoodDemand();
                break;
            case "3":
                CustomerFoodDemand();
                break;
            case "4":
                CustomerFoodDemand();
                break;
            case "5":
                CustomerFoodDemand();
                break;
        }
    }

    /// <summary>
    /// The dish most recently instantiated by CheckForOrder.
    /// </summary>
    GameObject plateObj;
    /// <summary>
    /// Number of dishes drawn so far this visit, passed to SetEatableOrders as the layout count.
    /// Reset to 0 only when the customer is returned to the pool.
    /// </summary>
    int placeAsPerOrderCount = 0;


    /// <summary>
    /// Takes the field OrderNN from DBAccessBridge's current model, where NN is
    /// CustomerHandlerScript.noOfCustomers (1 to 35), and reads it from left to right. Each token
    /// other than "0" is parsed, cast to the current arena's order enum, appended to that arena's
    /// list and drawn by CheckForOrder. The first "0" ends the read. Example: "3,7,0,2" gives
    /// dishes 3 and 7 only. A noOfCustomers outside 1 to 35 gives no dishes.
    /// </summary>
    void CustomerFoodDemand()
    {
        // Hides every plate child, including dishes left inactive from earlier visits, before new
        // ones are added.
        foreach (Transform child in plateOfEatableOrder.transform)
        {
            child.gameObject.SetActive(false);
        }
        // The customer counter chosen by the handler, not this customer's own index, decides which
        // order string is used. Two customers seated under the same count therefore get the same
        // dishes.
        switch (CustomerHandlerScript._instance.noOfCustomers)
        {
            // noOfCustomers 1 reads Order01; each later case reads the field with its own number,
            // up to Order35.
            case 1:
                // Split keeps empty entries. A trailing or doubled comma therefore produces an
                // empty token, which is not "0" and makes int.Parse throw FormatException.
                string[] array1 = DBAccessBridge.instanceDB.currentModel.Order01.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    // The stop test is an exact string match. " 0" or "00" does not end the read;
                    // int.Parse turns either into 0, which is stored as order 0 and matches no
                    // case in CheckForOrder.
                    if (array1[a] != "0")
                    {
                        // The enum cast is not range-checked. A number with no named member is
                        // still stored in the list, but CheckForOrder draws nothing for it.
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        // Called once per dish, in string order, so placeAsPerOrderCount counts 1,
                        // 2, 3 in step with the dishes read.
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        // Stops at the first "0", so nothing after it is parsed, including tokens
                        // that int.Parse could not read.
                        break;
                    }
                }
                break;
            // Same read from Order02. A value of "4,0" would give one dish, order 4, laid out
            // alone in slot 1.
            case 2:
                array1 = DBAccessBridge.instanceDB.currentModel.Order02.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order03. A string of all non-zero tokens, such as "1,2,3", is read to
            // its end because no "0" stops it.
            case 3:
                array1 = DBAccessBridge.instanceDB.currentModel.Order03.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 4:
                array1 = DBAccessBridge.instanceDB.currentModel.Order04.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order05. A value starting with "0", such as "0,4", gives no dishes,
            // and the plate stays hidden because only CheckForOrder and SetEatableOrders show it.
            case 5:
                array1 = DBAccessBridge.instanceDB.currentModel.Order05.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 6:
                array1 = DBAccessBridge.instanceDB.currentModel.Order06.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 7:
                array1 = DBAccessBridge.instanceDB.currentModel.Order07.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order08. Four tokens such as "1,2,3,4" would add four orders, but
            // SetEatableOrders places and records only the first three.
            case 8:
                array1 = DBAccessBridge.instanceDB.currentModel.Order08.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 9:
                array1 = DBAccessBridge.instanceDB.currentModel.Order09.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 10:
                array1 = DBAccessBridge.instanceDB.currentModel.Order10.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order11. The arena switch inside decides which enum the numbers are
            // cast to; the string format is the same for every arena.
            case 11:
                array1 = DBAccessBridge.instanceDB.currentModel.Order11.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 12:
                array1 = DBAccessBridge.instanceDB.currentModel.Order12.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 13:
                array1 = DBAccessBridge.instanceDB.currentModel.Order13.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 14:
                array1 = DBAccessBridge.instanceDB.currentModel.Order14.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order15. The list entry and the drawn dish are added together, so
            // list position and dish order stay aligned.
            case 15:
                array1 = DBAccessBridge.instanceDB.currentModel.Order15.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 16:
                array1 = DBAccessBridge.instanceDB.currentModel.Order16.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 17:
                array1 = DBAccessBridge.instanceDB.currentModel.Order17.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 18:
                array1 = DBAccessBridge.instanceDB.currentModel.Order18.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order19. Repeated numbers such as "2,2" add two separate entries and
            // two separate dish objects.
            case 19:
                array1 = DBAccessBridge.instanceDB.currentModel.Order19.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 20:
                array1 = DBAccessBridge.instanceDB.currentModel.Order20.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 21:
                array1 = DBAccessBridge.instanceDB.currentModel.Order21.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 22:
                array1 = DBAccessBridge.instanceDB.currentModel.Order22.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order23. The parsed number goes to CheckForOrder as a plain int; the
            // enum value stored in the list is only used when a dish is served.
            case 23:
                array1 = DBAccessBridge.instanceDB.currentModel.Order23.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 24:
                array1 = DBAccessBridge.instanceDB.currentModel.Order24.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 25:
                array1 = DBAccessBridge.instanceDB.currentModel.Order25.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 26:
                array1 = DBAccessBridge.instanceDB.currentModel.Order26.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order27. Each order string is read whole on every arrival; nothing is
            // cached between visits.
            case 27:
                array1 = DBAccessBridge.instanceDB.currentModel.Order27.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 28:
                array1 = DBAccessBridge.instanceDB.currentModel.Order28.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 29:
                array1 = DBAccessBridge.instanceDB.currentModel.Order29.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 30:
                array1 = DBAccessBridge.instanceDB.currentModel.Order30.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order31.
            case 31:
                array1 = DBAccessBridge.instanceDB.currentModel.Order31.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 32:
                array1 = DBAccessBridge.instanceDB.currentModel.Order32.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 33:
                array1 = DBAccessBridge.instanceDB.currentModel.Order33.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            case 34:
                array1 = DBAccessBridge.instanceDB.currentModel.Order34.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
            // Same read from Order35, the highest count handled. Beyond 35 the switch has no case
            // and the customer gets no dishes.
            case 35:
                array1 = DBAccessBridge.instanceDB.currentModel.Order35.Split(',');
                for (int a = 0; a < array1.Length; a++)
                {
                    if (array1[a] != "0")
                    {
                        switch (DynamicUIScript.instance.ArenaNum)
                        {
                            case "1":
                                myOrder01.Add((LevelManagerScript.Orders01)int.Parse(array1[a]));
                                break;
                            case "2":
                                myOrder02.Add((LevelManagerScript.Orders02)int.Parse(array1[a]));
                                break;
                            case "3":
                                myOrder03.Add((LevelManagerScript.Orders03)int.Parse(array1[a]));
                                break;
                            case "4":
                                myOrder04.Add((LevelManagerScript.Orders04)int.Parse(array1[a]));
                                break;
                            case "5":
                                myOrder05.Add((LevelManagerScript.Orders05)int.Parse(array1[a]));
                                break;
                        }
                        CheckForOrder(int.Parse(array1[a]));
                    }
                    else
                    {
                        break;
                    }
                }
                break;
        }
    }


    /// <summary>
    /// Draws one dish. It instantiates a prefab chosen by arena and order number from
    /// CustomerHandlerScript's FoodLevelN arrays, turns on the sub-objects for its toppings,
    /// parents it under plateOfEatableOrder, and calls SetEatableOrders to lay out all dishes drawn
    /// so far. In arenas 1 to 5, placeAsPerOrderCount rises on every call, even for an order number
    /// no case matches; such a number draws nothing and does not call SetEatableOrders.
    /// </summary>
    void CheckForOrder(int orderNo)
    {
        // Resets the scale of the order bubble's second child each time a dish is drawn.
        orderPanel.transform.GetChild(1).localScale = new Vector3(1f, 1f, 1f);
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                placeAsPerOrderCount++;
                // Arena 1 uses FoodLevel1[1] for orders 1 and 6, [0] for orders 2, 3, 4 and 7, [2]
                // for order 5 and [3] for order 8. Toppings are sub-objects of child 0: child 0
                // for orders 3 and 6, child 1 for order 4, and both for order 7.
                switch (orderNo)
                {
                    case 1:
                        //burger all
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[1]);
                        plateOfEatableOrder.SetActive(true);
                        // Assigning transform.parent keeps the world position. SetEatableOrders
                        // then moves the dish into its slot by plate child index.
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 2:
                        //burger bun bottom missing
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 3:
                        //burger bun tetir with cheese
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // On FoodLevel1[0], this turns on the first topping under child 0.
                        plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 4:
                        //burger bun upper with tomato
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 5:
                        //nuddle plate
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[2]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 6:
                        //burger bun complete with tamoto
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[1]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 7:
                        //burger bun complete with cheese and tomato
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                        // Both toppings under child 0 are shown for order 7.
                        plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 8:
                        //drinking glass corn
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel1[3]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                }
                break;
            // Arena 2 splits orders 1 to 24 into three groups of eight: FoodLevel2[0] for 1 to 8,
            // [1] for 9 to 16, [2] for 17 to 24. Within a group, the position decides which
            // toppings under child 0 are shown. Orders 25 and 26 are single prefabs.
            case "2":
                placeAsPerOrderCount++;
                switch (orderNo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel2[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // The offset (orderNo - 1) % 8 picks the toppings under child 0. Offset 0
                        // shows none, 1 child 1, 2 child 0, 3 child 2, 4 children 0 and 1, 5
                        // children 1 and 2, 6 children 0 and 2, 7 all three. Order 5 has offset 4,
                        // so children 0 and 1 are shown.
                        switch (orderNo)
                        {
                            case 2:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 3:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 4:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 5:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 6:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 7:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 8:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    // Orders 9 to 16 repeat the same topping pattern on FoodLevel2[1]. Order 13
                    // has offset 4 and shows children 0 and 1.
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel2[1]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        switch (orderNo)
                        {
                            case 10:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 11:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 12:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 13:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 14:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 15:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 16:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    // Orders 17 to 24 repeat the pattern on FoodLevel2[2]. Order 24 has offset 7
                    // and shows all three children.
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel2[2]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        switch (orderNo)
                        {
                            case 18:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 19:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 20:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 21:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 22:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 23:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 24:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    // Order 25 has no toppings. It is also the number removeOrder02FromBoard
                    // reports as a drink sale.
                    case 25:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel2[3]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 26:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel2[4]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                }
                break;
            // Arena 3 builds orders 1 to 12 from FoodLevel3[0], turning on one base child and at
            // most one topping child. The base is child 0 for orders 1 to 4, child 1 for 5 to 8
            // and child 2 for 9 to 12. The topping is child 3, 4 or 5 for the second, third and
            // fourth order of each group. Example: order 7 shows base child 1 and topping child 4.
            case "3":
                placeAsPerOrderCount++;
                switch (orderNo)
                {
                    case 1: // corn dog no toping
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        // Here the sub-objects are turned on before parenting, unlike the other
                        // arenas; the result on the plate is the same.
                        plateObj.transform.GetChild(0).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 2://  with honey
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(0).gameObject.SetActive(true);
                        plateObj.transform.GetChild(3).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 3:// jam
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(0).gameObject.SetActive(true);
                        plateObj.transform.GetChild(4).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 4:///choco
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(0).gameObject.SetActive(true);
                        plateObj.transform.GetChild(5).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 5://donut
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(1).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 6:// with honey
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(1).gameObject.SetActive(true);
                        plateObj.transform.GetChild(3).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 7:// jam
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(1).gameObject.SetActive(true);
                        plateObj.transform.GetChild(4).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 8:// choco
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(1).gameObject.SetActive(true);
                        plateObj.transform.GetChild(5).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 9: // waffle
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(2).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 10: // with honey
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(2).gameObject.SetActive(true);
                        plateObj.transform.GetChild(3).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 11: //jam
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(2).gameObject.SetActive(true);
                        plateObj.transform.GetChild(4).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 12: //choco
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.GetChild(2).gameObject.SetActive(true);
                        plateObj.transform.GetChild(5).gameObject.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    // Order 13 uses FoodLevel3[1] as it is. removeOrder03FromBoard counts 13 as a
                    // drink and every order below 13 as a cake served.
                    case 13://cake
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[1]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 14://coffee
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel3[2]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;

                }
                break;
            // Arena 4 uses FoodLevel4[0] for orders 1 to 32 and FoodLevel4[1] for 33 to 64. The
            // toppings come from the Orders04 member name, not from the number.
            case "4":
                placeAsPerOrderCount++;
                switch (orderNo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel4[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // The name is split on '_' and each part after the first is matched.
                        // SAUCE, PEPPERONI, CAPSICUM, OLIVES and ONIONS turn on children 2 to 6;
                        // other parts are ignored. A name of the form BASE_SAUCE_OLIVES would show
                        // children 2 and 5. For a number with no named member, ToString returns
                        // the digits, so there is one part and no toppings.
                        string temp = ((LevelManagerScript.Orders04)orderNo).ToString();
                        string[] temparray = null;
                        temparray = temp.Split('_');
                        // The loop starts at 1, so the first part of the name never turns on a
                        // topping, even when it equals one of the keywords.
                        for (int a = 1; a < temparray.Length; a++)
                        {
                            switch (temparray[a])
                            {
                                case "SAUCE":
                                    plateObj.transform.GetChild(2).gameObject.SetActive(true);
                                    break;
                                case "PEPPERONI":
                                    plateObj.transform.GetChild(3).gameObject.SetActive(true);
                                    break;
                                case "CAPSICUM":
                                    plateObj.transform.GetChild(4).gameObject.SetActive(true);
                                    break;
                                case "OLIVES":
                                    plateObj.transform.GetChild(5).gameObject.SetActive(true);
                                    break;
                                case "ONIONS":
                                    plateObj.transform.GetChild(6).gameObject.SetActive(true);
                                    break;
                            }
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                    case 62:
                    case 63:
                    case 64:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel4[1]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // The same name-driven toppings on the second base prefab.
                        temp = ((LevelManagerScript.Orders04)orderNo).ToString();
                        temparray = null;
                        temparray = temp.Split('_');
                        for (int a = 1; a < temparray.Length; a++)
                        {
                            switch (temparray[a])
                            {
                                case "SAUCE":
                                    plateObj.transform.GetChild(2).gameObject.SetActive(true);
                                    break;
                                case "PEPPERONI":
                                    plateObj.transform.GetChild(3).gameObject.SetActive(true);
                                    break;
                                case "CAPSICUM":
                                    plateObj.transform.GetChild(4).gameObject.SetActive(true);
                                    break;
                                case "OLIVES":
                                    plateObj.transform.GetChild(5).gameObject.SetActive(true);
                                    break;
                                case "ONIONS":
                                    plateObj.transform.GetChild(6).gameObject.SetActive(true);
                                    break;
                            }
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    // Order 65 is a single prefab, and removeOrder04FromBoard reports it as a
                    // drink sale. Order 66 uses FoodLevel4[3].
                    case 65:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel4[2]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 66:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel4[3]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                }
                break;
            // Arena 5 follows arena 2's layout exactly, using the FoodLevel5 prefabs. Removal
            // reports order 25 as a drink.
            case "5":
                placeAsPerOrderCount++;
                switch (orderNo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel5[0]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // Same offset pattern. Order 6 has offset 5 and shows children 1 and 2.
                        switch (orderNo)
                        {
                            case 2:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 3:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 4:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 5:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 6:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 7:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 8:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel5[1]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // Order 16 has offset 7 and shows all three toppings on FoodLevel5[1].
                        switch (orderNo)
                        {
                            case 10:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 11:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 12:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 13:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 14:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 15:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 16:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel5[2]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        // Order 18 has offset 1 and shows only child 1 on FoodLevel5[2].
                        switch (orderNo)
                        {
                            case 18:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 19:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                break;
                            case 20:
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 21:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                break;
                            case 22:
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 23:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                            case 24:
                                plateObj.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                                plateObj.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                                break;
                        }
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 25:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel5[3]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                    case 26:
                        plateObj = Instantiate(CustomerHandlerScript._instance.FoodLevel5[4]);
                        plateOfEatableOrder.SetActive(true);
                        plateObj.transform.parent = plateOfEatableOrder.transform;
                        SetEatableOrders(orderNo, placeAsPerOrderCount);
                        break;
                }
                break;
        }
    }



    /// <summary>
    /// Records the order number and re-lays out every dish drawn so far for the new count, because
    /// earlier dishes move when another is added. Count 1 puts child 5 in slot 1. Count 2 puts
    /// children 5 and 6 in slots 3 and 4. Count 3 puts children 5, 6 and 7 in slots 0, 1 and 2. A
    /// fourth dish is neither placed nor recorded in myOrderPos, but the plate is still shown and
    /// the sound still plays.
    /// </summary>
    void SetEatableOrders(int orderNum, int count)
    {

        if (count == 1)
        {
            myOrderPos.Add(orderNum);
            // Only x and y are copied; the two-argument Vector3 sets z to 0.
            plateOfEatableOrder.transform.GetChild(5).gameObject.transform.position = new Vector3(placeForOders[1].transform.position.x, placeForOders[1].transform.position.y);
        }
        else if (count == 2)
        {
            myOrderPos.Add(orderNum);
            // The second call moves the first dish out of slot 1 into slot 3 and puts the new dish
            // in slot 4.
            plateOfEatableOrder.transform.GetChild(5).gameObject.transform.position = new Vector3(placeForOders[3].transform.position.x, placeForOders[3].transform.position.y);
            plateOfEatableOrder.transform.GetChild(6).gameObject.transform.position = new Vector3(placeForOders[4].transform.position.x, placeForOders[4].transform.position.y);
        }
        else if (count == 3)
        {
            myOrderPos.Add(orderNum);
            // The third call moves all three dishes again, into slots 0, 1 and 2.
            plateOfEatableOrder.transform.GetChild(5).gameObject.transform.position = new Vector3(placeForOders[0].transform.position.x, placeForOders[0].transform.position.y);
            plateOfEatableOrder.transform.GetChild(6).gameObject.transform.position = new Vector3(placeForOders[1].transform.position.x, placeForOders[1].transform.position.y);
            plateOfEatableOrder.transform.GetChild(7).gameObject.transform.position = new Vector3(placeForOders[2].transform.position.x, placeForOders[2].transform.position.y);
        }
        plateOfEatableOrder.SetActive(true);
        // The panel sound plays once per dish, so a three-dish order plays it three times in the
        // same frame.
        SoundScript._instance.playMe(SoundScript._instance.FoodPanelClip);
    }

    #endregion



    public void RemoveOrderFromBoard(LevelManagerScript.Orders orderNo)
    {
    }
    /// <summary>
    /// Handles delivery of the extra-food item. It closes the request, gives full patience back by
    /// zeroing myWaitingTime, marks the customer served, and adds a coin reward chosen by arena and
    /// by the level FoodManagerAssistance.upgradeValue returns for that arena's upgrade key. Only
    /// levels 0, 1 and 2 pay; any other value adds nothing.
    /// </summary>
    public void RemoveOrderExtraFoodFromBoard()
    {
        SoundScript._instance.playMe(SoundScript._instance.ExtraFoodRecived);
        IsAskingForExtraFood = false;
        // Zeroing the timer refills the patience bar on the next Expressions run and closes the
        // 5-second extra-food window.
        myWaitingTime = 0;
        customerSurvedwithfood = true;
        // Rewards for levels 0, 1 and 2: arena 1 pays 15, 30, 45; arena 2 30, 50, 75; arena 3 25,
        // 40, 60; arena 4 30, 50, 75; arena 5 25, 40, 60. Example: arena 2 at level 1 adds 50
        // coins.
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                // Arenas 1, 3 and 5 look up upgrade key "9", arena 2 looks up "8", and arena 4
                // looks up "10".
                switch (FoodManagerAssistance.upgradeValue(DynamicUIScript.instance.ArenaNum, "9"))
                {
                    case 0:
                        coinsSpent += 15;
                        break;
                    case 1:
                        coinsSpent += 30;
                        break;
                    case 2:
                        coinsSpent += 45;
                        break;
                }
                break;
            case "2":
                switch (FoodManagerAssistance.upgradeValue(DynamicUIScript.instance.ArenaNum, "8"))
                {
                    case 0:
                        coinsSpent += 30;
                        break;
                    case 1:
                        coinsSpent += 50;
                        break;
                    case 2:
                        coinsSpent += 75;
                        break;
                }
                break;
            case "3":
                switch (FoodManagerAssistance.upgradeValue(DynamicUIScript.instance.ArenaNum, "9"))
                {
                    case 0:
                        coinsSpent += 25;
                        break;
                    case 1:
                        coinsSpent += 40;
                        break;
                    case 2:
                        coinsSpent += 60;
                        break;
                }
                break;
            case "4":
                switch (FoodManagerAssistance.upgradeValue(DynamicUIScript.instance.ArenaNum, "10"))
                {
                    case 0:
                        coinsSpent += 30;
                        break;
                    case 1:
                        coinsSpent += 50;
                        break;
                    case 2:
                        coinsSpent += 75;
                        break;
                }
                break;
            case "5":
                switch (FoodManagerAssistance.upgradeValue(DynamicUIScript.instance.ArenaNum, "9"))
                {
                    case 0:
                        coinsSpent += 25;
                        break;
                    case 1:
                        coinsSpent += 40;
                        break;
                    case 2:
                        coinsSpent += 60;
                        break;
                }
                break;
        }
        // If the main order is already done, its bubble is hidden and the customer leaves now.
        // Otherwise they stay for the remaining dishes, and the last dish's coroutine sends them
        // away.
        if (!orderPanel.activeInHierarchy)
        {
            MoveToEndPosition();
        }
    }
    /// <summary>
    /// Entry point for serving an arena-1 dish. It is ignored once the customer has started
    /// leaving, so a late drop neither pays nor starts a second leave.
    /// </summary>
    public void RemoveOrder01FromBoard(LevelManagerScript.Orders01 orderNo)
    {
        if (!moveToendpositionBool)
        {
            StartCoroutine(removeOrder01FromBoard(orderNo));
        }
    }
    /// <summary>
    /// Same guard for arena-2 dishes.
    /// </summary>
    public void RemoveOrder02FromBoard(LevelManagerScript.Orders02 orderNo)
    {
        if (!moveToendpositionBool)
        {
            StartCoroutine(removeOrder02FromBoard(orderNo));
        }
    }
    /// <summary>
    /// Same guard for arena-3 dishes.
    /// </summary>
    public void RemoveOrder03FromBoard(LevelManagerScript.Orders03 orderNo)
    {
        if (!moveToendpositionBool)
        {
            StartCoroutine(removeOrder03FromBoard(orderNo));
        }
    }
    /// <summary>
    /// Same guard for arena-4 dishes.
    /// </summary>
    public void RemoveOrder04FromBoard(LevelManagerScript.Orders04 orderNo)
    {
        if (!moveToendpositionBool)
        {
            StartCoroutine(removeOrder04FromBoard(orderNo));
        }
    }
    /// <summary>
    /// Same guard for arena-5 dishes.
    /// </summary>
    public void RemoveOrder05FromBoard(LevelManagerScript.Orders05 orderNo)
    {
        if (!moveToendpositionBool)
        {
            StartCoroutine(removeOrder05FromBoard(orderNo));
        }
    }


    /// <summary>
    /// Scores one served arena-2 dish. While two or more dishes are listed, it adds coins, bonus
    /// and XP, shifts myWaitingTime by getWaitTimeArena02 (never below 0), removes the dish and
    /// stays. For the last dish it waits one frame, adds coins, settles the tip, counts the
    /// customer as served and waits 0.25 s. It then leaves, or only hides the order bubble while an
    /// extra-food request is still open.
    /// </summary>
    IEnumerator removeOrder02FromBoard(LevelManagerScript.Orders02 orderNo)
    {
        // Order 25 is the arena-2 number reported as a drink sale.
        orderAchivement = (int)orderNo;
        if (orderAchivement == 25)
        {
            GlobalDataHandler.instance.setSellDrinks();
        }
        GlobalDataHandler.instance.setServe1Customer();
        // The count is taken before removal. 2 or more means this is not the last dish; 1 means it
        // is.
        if (myOrder02.Count >= 2)
        {
            UnityEngine.Debug.Log("1   this.myOrder01.Count   " + myOrder02.Count);
            customerSurvedwithfood = true;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent02(orderNo);
            Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena02(myWaitingTime, orderNo);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena02(orderNo);
            // The returned shift is added to the elapsed time, but the elapsed time never drops
            // below 0. With 3 s waited and a shift of -5, the timer becomes 0 rather than -2.
            if (myWaitingTime + FoodManagerAssistance.getWaitTimeArena02(myWaitingTime) >= 0f)
            {
                myWaitingTime += FoodManagerAssistance.getWaitTimeArena02(myWaitingTime);
            }
            else
            {
                myWaitingTime = 0f;
            }

            // The dish's position before removal selects plate child 5, 6 or 7. break stops after
            // the first match, so only one copy of a repeated dish is removed per serve.
            for (int a = 0; a < myOrder02.Count; a++)
            {
                if (myOrder02[a] == orderNo)
                {
                    myOrder02.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
        }
        else
        {
            // The one-frame yield comes before any scoring on the last dish. The served count and
            // the leave follow the 0.25 s wait below.
            yield return null;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent02(orderNo);
            // The bonus helper is called twice. The first call only decides whether the last dish
            // earned any bonus at all.
            if ((int)FoodManagerAssistance.getBonusArena02(myWaitingTime, orderNo) > 0)
            {
                Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena02(myWaitingTime, orderNo);
                // A total tip of 10 or more is replaced by a random 10, 8, 6 or 4, since
                // Random.Range(0, 4) returns 0 to 3. Example: 7 from an earlier dish plus 5 now
                // makes 12, which then becomes one of those four values.
                if (Bonus >= 10)
                {
                    int randomTipValue = UnityEngine.Random.Range(0, 4);
                    switch (randomTipValue)
                    {
                        case 0:
                            {
                                Bonus = 10;
                                break;
                            }
                        case 1:
                            {
                                Bonus = 8;
                                break;
                            }
                        case 2:
                            {
                                Bonus = 6;
                                break;
                            }
                        case 3:
                            {
                                Bonus = 4;
                                break;
                            }
                    }
                }
            }
            else
            {
                // A last dish that earns no bonus drops the whole tip, including bonus earned on
                // earlier dishes.
                Bonus = 0;
            }
            // The settled tip is reported even when it is 0.
            GlobalDataHandler.instance.setEarn1000GoldInTips(Bonus);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena02(orderNo);
            customerSurvedwithfood = true;
            // This loop has no break, but with at most one dish listed there is at most one match
            // to remove.
            for (int a = 0; a < myOrder02.Count; a++)
            {
                if (myOrder02[a] == orderNo)
                {
                    myOrder02.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                }
            }
            UnityEngine.Debug.Log("2  this.myOrder02.Count   " + myOrder02.Count);
            // The customer is counted as served only on the last dish.
            CustomerHandlerScript._instance.CustomerSurved++;
            yield return new WaitForSeconds(0.25f);
            // While an extra-food request is open, only the bubble is hidden. Expressions or
            // RemoveOrderExtraFoodFromBoard then start the leave once the request ends.
            if (!IsAskingForExtraFood)
            {
                MoveToEndPosition();
            }
            else
            {
                orderPanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Arena-1 version of the same scoring, with drink number 5 and tutorial steps after the last
    /// dish. Unlike the other arenas, its last-dish removal loop also stops at the first match.
    /// </summary>
    IEnumerator removeOrder01FromBoard(LevelManagerScript.Orders01 orderNo)
    {
        orderAchivement = (int)orderNo;
        if (orderAchivement == 5)
        {
            GlobalDataHandler.instance.setSellDrinks();
        }
        GlobalDataHandler.instance.setServe1Customer();
        if (myOrder01.Count >= 2)
        {
            customerSurvedwithfood = true;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent01(orderNo);
            Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena01(myWaitingTime, orderNo);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena01(orderNo);
            // Same clamp as the other arenas: a shift that would make the elapsed time negative
            // sets it to 0 instead.
            if (myWaitingTime + FoodManagerAssistance.getWaitTimeArena01(myWaitingTime) >= 0f)
            {
                myWaitingTime += FoodManagerAssistance.getWaitTimeArena01(myWaitingTime);
            }
            else
            {
                myWaitingTime = 0f;
            }

            // The list position before removal picks the plate child, as in the other arenas. A
            // dish at position 3 or later is removed from the list without any plate object being
            // destroyed.
            for (int a = 0; a < myOrder01.Count; a++)
            {
                if (myOrder01[a] == orderNo)
                {
                    myOrder01.RemoveAt(a);

					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
        }
        else
        {
            yield return null;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent01(orderNo);
            if ((int)FoodManagerAssistance.getBonusArena01(myWaitingTime, orderNo) > 0)
            {
                Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena01(myWaitingTime, orderNo);
                if (Bonus >= 10)
                {
                    // Random.Range with int bounds excludes the upper bound, so each of the four
                    // tip values is picked with the same chance.
                    int randomTipValue = UnityEngine.Random.Range(0, 4);
                    switch (randomTipValue)
                    {
                        case 0:
                            {
                                Bonus = 10;
                                break;
                            }
                        case 1:
                            {
                                Bonus = 8;
                                break;
                            }
                        case 2:
                            {
                                Bonus = 6;
                                break;
                            }
                        case 3:
                            {
                                Bonus = 4;
                                break;
                            }
                    }
                }
            }
            else
            {
                // Earlier bonus is discarded when the last dish earns none.
                Bonus = 0;
            }
            GlobalDataHandler.instance.setEarn1000GoldInTips(Bonus);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena01(orderNo);
            customerSurvedwithfood = true;
            for (int a = 0; a < myOrder01.Count; a++)
            {
                if (myOrder01[a] == orderNo)
                {
                    myOrder01.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
            // Counted only after the last dish, right before the 0.25 s pause.
            CustomerHandlerScript._instance.CustomerSurved++;
            yield return new WaitForSeconds(0.25f);
            // Tutorial hooks run after the last dish, and only the first matching condition acts.
            // Level 1 starts the first tutorial while Menu01tut is 0. Level 4 starts the second
            // while Arena01Tut_03 is 0. Level 18, while CornMachine is 0, marks that step done,
            // restarts customers and hides tutorial object 27.
            if (PlayerPrefs.GetInt("Menu01tut") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
            {
                Arena01GameManager.instance.tutStart01();
            }
            else if (PlayerPrefs.GetInt("Arena01Tut_03") == 0 && DynamicUIScript.instance.LevelHitNumber == 4)
            {
                Arena01GameManager.instance.tutStart02();
            }
            else if (PlayerPrefs.GetInt("CornMachine") == 0 && DynamicUIScript.instance.LevelHitNumber == 18)
            {
                PlayerPrefs.SetInt("CornMachine", 1);
                CustomerHandlerScript._instance.startBringCustomers();
                Arena01GameManager.instance.tutObjects.transform.GetChild(27).gameObject.SetActive(false);
            }
            if (!IsAskingForExtraFood)
            {
                MoveToEndPosition();
            }
            else
            {
                orderPanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Arena-3 scoring. Order 13 counts as a drink and every order below 13 as a cake served. This
    /// version does not call setServe1Customer.
    /// </summary>
    IEnumerator removeOrder03FromBoard(LevelManagerScript.Orders03 orderNo)
    {
        orderAchivement = (int)orderNo;
        if (orderAchivement == 13)
        {
            GlobalDataHandler.instance.setSellDrinks();
        }
        if (orderAchivement < 13)
        {
            GlobalDataHandler.instance.setCakeServed();
        }
        if (myOrder03.Count >= 2)
        {
            customerSurvedwithfood = true;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent03(orderNo);
            Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena03(myWaitingTime, orderNo);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena03(orderNo);
            // A partial serve may add or remove waiting time depending on the helper's sign; a
            // result below 0 is clamped to 0.
            if (myWaitingTime + FoodManagerAssistance.getWaitTimeArena03(myWaitingTime) >= 0f)
            {
                myWaitingTime += FoodManagerAssistance.getWaitTimeArena03(myWaitingTime);
            }
            else
            {
                myWaitingTime = 0f;
            }

            // A dish that appears twice is removed one copy per serve, because the loop breaks
            // after the first match.
            for (int a = 0; a < myOrder03.Count; a++)
            {
                if (myOrder03[a] == orderNo)
                {
                    myOrder03.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
        }
        else
        {
            yield return null;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent03(orderNo);
            if ((int)FoodManagerAssistance.getBonusArena03(myWaitingTime, orderNo) > 0)
            {
                Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena03(myWaitingTime, orderNo);
                // A total of exactly 10 is also re-rolled, so a tip of 10 can come out as 4.
                if (Bonus >= 10)
                {
                    int randomTipValue = UnityEngine.Random.Range(0, 4);
                    switch (randomTipValue)
                    {
                        case 0:
                            {
                                Bonus = 10;
                                break;
                            }
                        case 1:
                            {
                                Bonus = 8;
                                break;
                            }
                        case 2:
                            {
                                Bonus = 6;
                                break;
                            }
                        case 3:
                            {
                                Bonus = 4;
                                break;
                            }
                    }
                }
            }
            else
            {
                Bonus = 0;
            }
            GlobalDataHandler.instance.setEarn1000GoldInTips(Bonus);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena03(orderNo);
            customerSurvedwithfood = true;
            for (int a = 0; a < myOrder03.Count; a++)
            {
                if (myOrder03[a] == orderNo)
                {
                    myOrder03.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                }
            }
            // Counted only after the last dish.
            CustomerHandlerScript._instance.CustomerSurved++;
            yield return new WaitForSeconds(0.25f);

            // Tutorial chain on level 1 of arena 3, where each step is gated by its PlayerPrefs
            // key and only the first step still at 0 runs. The cake step swaps tutorial panels 4
            // and 5 without setting its key here. The coffee step sets serveCoffee and calls a new
            // tutorial customer. The doughnut step sets ServeDoNut, re-enables the tutorial
            // colliders and restarts regular customers.
            if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("3"))
            {
                Arena03GameManager.instance.tutorial[4].SetActive(false);
                Arena03GameManager.instance.tutorial[5].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("serveCoffee") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("3"))
            {
                Arena03GameManager.instance.tutorial[7].SetActive(false);
                PlayerPrefs.SetInt("serveCoffee", 1);
                CustomerHandlerScript._instance.callNewTutCustomer(0);
            }
            else if (PlayerPrefs.GetInt("ServeDoNut") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("3"))
            {
                Arena03GameManager.instance.tutorial[10].SetActive(false);
                PlayerPrefs.SetInt("ServeDoNut", 1);
                Arena03GameManager.instance.enableTutcollider();
                CustomerHandlerScript._instance.startBringCustomers();
            }

            if (!IsAskingForExtraFood)
            {
                MoveToEndPosition();
            }
            else
            {
                orderPanel.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Arena-4 scoring with drink number 65. It has the same two branches as the other arenas and
    /// logs the order number and coin total.
    /// </summary>
    IEnumerator removeOrder04FromBoard(LevelManagerScript.Orders04 orderNo)
    {
        Debug.Log("Order Number is   " + orderNo);
        orderAchivement = (int)orderNo;
        if (orderAchivement == 65)
        {
            GlobalDataHandler.instance.setSellDrinks();
        }
        GlobalDataHandler.instance.setServe1Customer();
        if (myOrder04.Count >= 2)
        {
            customerSurvedwithfood = true;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent04(orderNo);
            Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena04(myWaitingTime, orderNo);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena04(orderNo);
            // Same clamp on the waiting-time shift as the other arenas.
            if (myWaitingTime + FoodManagerAssistance.getWaitTimeArena04(myWaitingTime) >= 0f)
            {
                myWaitingTime += FoodManagerAssistance.getWaitTimeArena04(myWaitingTime);
            }
            else
            {
                myWaitingTime = 0f;
            }

            // Removing one copy per serve keeps the remaining list entries in the same order as
            // the remaining dishes.
            for (int a = 0; a < myOrder04.Count; a++)
            {
                if (myOrder04[a] == orderNo)
                {
                    myOrder04.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
        }
        else
        {
            yield return null;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent04(orderNo);
            Debug.Log("Coin Spent is   " + coinsSpent);
            if ((int)FoodManagerAssistance.getBonusArena04(myWaitingTime, orderNo) > 0)
            {
                Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena04(myWaitingTime, orderNo);
                // A total below 10 is kept as it is; for example, 9 stays 9.
                if (Bonus >= 10)
                {
                    int randomTipValue = UnityEngine.Random.Range(0, 4);
                    switch (randomTipValue)
                    {
                        case 0:
                            {
                                Bonus = 10;
                                break;
                            }
                        case 1:
                            {
                                Bonus = 8;
                                break;
                            }
                        case 2:
                            {
                                Bonus = 6;
                                break;
                            }
                        case 3:
                            {
                                Bonus = 4;
                                break;
                            }
                    }
                }
            }
            else
            {
                Bonus = 0;
            }
            GlobalDataHandler.instance.setEarn1000GoldInTips(Bonus);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena04(orderNo);
            customerSurvedwithfood = true;
            // No break here either. With at most one dish listed, the index skip that follows a
            // RemoveAt inside the loop has nothing to skip.
            for (int a = 0; a < myOrder04.Count; a++)
            {
                if (myOrder04[a] == orderNo)
                {
                    myOrder04.RemoveAt(a);

					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                }
            }
            // Counted only after the last dish.
            CustomerHandlerScript._instance.CustomerSurved++;
            yield return new WaitForSeconds(0.25f);
            if (!IsAskingForExtraFood)
            {
                MoveToEndPosition();
            }
            else
            {
                orderPanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Arena-5 scoring with drink number 25. There is no setServe1Customer call, and after the last
    /// dish the level-1 ice-cream tutorial is closed once by setting ServeIceCream.
    /// </summary>
    IEnumerator removeOrder05FromBoard(LevelManagerScript.Orders05 orderNo)
    {
        orderAchivement = (int)orderNo;
        if (orderAchivement == 25)
        {
            GlobalDataHandler.instance.setSellDrinks();
        }
        if (myOrder05.Count >= 2)
        {
            customerSurvedwithfood = true;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent05(orderNo);

            Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena05(myWaitingTime, orderNo);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena05(orderNo);
            // Same clamp on the waiting-time shift as the other arenas.
            if (myWaitingTime + FoodManagerAssistance.getWaitTimeArena05(myWaitingTime) >= 0f)
            {
                myWaitingTime += FoodManagerAssistance.getWaitTimeArena05(myWaitingTime);
            }
            else
            {
                myWaitingTime = 0f;
            }

            for (int a = 0; a < myOrder05.Count; a++)
            {
                if (myOrder05[a] == orderNo)
                {
                    myOrder05.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                    break;
                }
            }
        }
        else
        {
            yield return null;
            coinsSpent = coinsSpent + FoodManagerAssistance.currentGoldSpent05(orderNo);
            if ((int)FoodManagerAssistance.getBonusArena05(myWaitingTime, orderNo) > 0)
            {
                Bonus = Bonus + (int)FoodManagerAssistance.getBonusArena05(myWaitingTime, orderNo);
                // A total under 10 passes through unchanged; for example, 3 plus 4 stays 7.
                if (Bonus >= 10)
                {
                    int randomTipValue = UnityEngine.Random.Range(0, 4);
                    switch (randomTipValue)
                    {
                        case 0:
                            {
                                Bonus = 10;
                                break;
                            }
                        case 1:
                            {
                                Bonus = 8;
                                break;
                            }
                        case 2:
                            {
                                Bonus = 6;
                                break;
                            }
                        case 3:
                            {
                                Bonus = 4;
                                break;
                            }
                    }
                }
            }
            else
            {
                Bonus = 0;
            }
            GlobalDataHandler.instance.setEarn1000GoldInTips(Bonus);
            Xp = Xp + (int)FoodManagerAssistance.getXpArena05(orderNo);
            customerSurvedwithfood = true;
            for (int a = 0; a < myOrder05.Count; a++)
            {
                if (myOrder05[a] == orderNo)
                {
                    myOrder05.RemoveAt(a);
					if (a == 0)
					{
						plateOfEatableOrder.transform.GetChild(5).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 1)
					{
						plateOfEatableOrder.transform.GetChild(6).transform.GetComponent<DestroyScript>().distroyMe();
					}
					else if (a == 2)
					{
						plateOfEatableOrder.transform.GetChild(7).transform.GetComponent<DestroyScript>().distroyMe();
					}
                    SoundScript._instance.playMe(SoundScript._instance.foodPickandDrop);
                }
            }
            // Counted only after the last dish.
            CustomerHandlerScript._instance.CustomerSurved++;
            yield return new WaitForSeconds(0.25f);

            // Runs once: setting ServeIceCream stops both this step and the timer pause in
            // MoveToPosition on later visits.
            if (PlayerPrefs.GetInt("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
            {
                Arena05GameManager.instance.tutorial[6].SetActive(false);
                PlayerPrefs.SetInt("ServeIceCream", 1);
                Arena05GameManager.instance.enableTutcollider();
                CustomerHandlerScript._instance.startBringCustomers();
            }
            if (!IsAskingForExtraFood)
            {
                MoveToEndPosition();
            }
            else
            {
                orderPanel.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Starts the leave once per visit. It records arena stats, hands this visit's coins, bonus and
    /// XP to the coin image at positionTaken, schedules the walk out 0.1 s later and may play a
    /// mood voice line. The guard set here is cleared only when MoveToPosition begins the walk out,
    /// so other callers fall through until then: Update, Expressions, the serve coroutines and the
    /// extra-food serve.
    /// </summary>
    public void MoveToEndPosition()
    {
        if (!moveToendpositionBool)
        {
            moveToendpositionBool = true;
            // Arena 2 reports the bonus as earned tip before the timeout rule below can zero it.
            if (DynamicUIScript.instance.ArenaNum == "2")
            {
                GlobalDataHandler.instance.setTipEarned(Bonus);
            }
            // Arena 3 counts an unhappy customer when less than a quarter of patience was left at
            // the last Expressions run.
            if (DynamicUIScript.instance.ArenaNum == "3" && sliderValue < 0.25f)
            {
                GlobalDataHandler.instance.setUnHappyCustomer();
            }
            // No coin image is shown for a customer who spent nothing.
            if (coinsSpent > 0)
            {
                // orderPlaced is false here only when Update's deadline check cleared it, so a
                // timed-out customer keeps their coins but loses the bonus. After a normal serve,
                // orderPlaced is still true until moveToEndPosition runs, so the bonus stands.
                if (!orderPlaced)
                {
                    Bonus = 0;
                }
                // The animator controller shows whether a bonus was paid.
                if (Bonus > 0)
                {
                    CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.GetComponent<Animator>().runtimeAnimatorController = CustomerHandlerScript._instance.coinWithBonus;
                }
                else
                {
                    CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.GetComponent<Animator>().runtimeAnimatorController = CustomerHandlerScript._instance.coinWithOutBonus;
                }

                // Any exception from activating the coin image is swallowed, and the lines below
                // still run.
                try
                {
                    CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.SetActive(true);
                }
                catch (Exception)
                {
                }
                // The coin object at this spot receives amount, bonus and XP as copies of the
                // ints. The walk started below zeroes this customer's fields afterwards.
                CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.GetComponent<Coins>().myAmount = coinsSpent;
                CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.GetComponent<Coins>().bonusVal = Bonus;
                CustomerHandlerScript._instance.coinImages[positionTaken].gameObject.GetComponent<Coins>().xp = Xp;
            }
            // The walk out starts after 0.1 s, in moveToEndPosition.
            StartCoroutine(moveToEndPosition(0.1f));
            // Random.Range(0, 10) returns 0 to 9, so 9 leaves in 10 play a voice line.
            randSoundValue = UnityEngine.Random.Range(0, 10);
            if (randSoundValue != 0)
            {
                // Picks one of three clips, index 0 to 2, from the male or female set that matches
                // the bar colour.
                int randMaleFemaleSoundElement = UnityEngine.Random.Range(0, 3);
                // The colour comparison reads the mood Expressions last set. Any other bar colour
                // plays nothing.
                if (waitingSlider.color == Color.green)
                {
                    if (mMale)
                    {
                        audio.PlayOneShot(SoundScript._instance.MaleHappySound[randMaleFemaleSoundElement]);
                    }
                    else
                    {
                        audio.PlayOneShot(SoundScript._instance.FemaleHappySound[randMaleFemaleSoundElement]);
                    }
                }
                else if (waitingSlider.color == Color.yellow)
                {
                    if (mMale)
                    {
                        audio.PlayOneShot(SoundScript._instance.MaleUnHappySound[randMaleFemaleSoundElement]);
                    }
                    else
                    {
                        audio.PlayOneShot(SoundScript._instance.FemaleUnHappySound[randMaleFemaleSoundElement]);
                    }
                }
                else if (waitingSlider.color == Color.red)
                {
                    if (mMale)
                    {
                        audio.PlayOneShot(SoundScript._instance.MaleAngrySound[randMaleFemaleSoundElement]);
                    }
                    else
                    {
                        audio.PlayOneShot(SoundScript._instance.FemaleAngrySound[randMaleFemaleSoundElement]);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Waits before the walk out, counts the customer as having passed the table, and closes the
    /// order so Update stops timing it. It then runs the walk to the end position.
    /// </summary>
    IEnumerator moveToEndPosition(float _customerWatingTime)
    {
        yield return new WaitForSeconds(_customerWatingTime);
        // This counter, not CustomerSurved, is what the game-over check at the end of
        // MoveToPosition compares with the level's customer total.
        CustomerHandlerScript._instance.customerPassedByTable++;
        orderPlaced = false;
        StartCoroutine(MoveToPosition(CustomerHandlerScript._instance.customerEndPosition.position, false));
    }

    /// <summary>
    /// When true, Update stops adding to myWaitingTime. It is set on each arrival for tutorial
    /// levels.
    /// </summary>
    bool stopCustomerWatingTime = false;
    /// <summary>
    /// Walks the customer to finalPos, keeping their height, at 5 units a second, then sets up the
    /// next state. With toOrder true it seats the customer, opens the order and builds the dishes.
    /// With toOrder false it ends the visit, returns the object to customerPool and checks whether
    /// the level is over. Per-visit totals and the timer are reset at the start of the walk in both
    /// directions.
    /// </summary>
    public IEnumerator MoveToPosition(Vector3 finalPos, bool toOrder)
    {
        // Sorting orders during the walk come from the shared layerNumber. With layerNumber 2
        // (factor 3): body -11, back eyes -10, lenses -9, eyes -8, face and accessories -7. With
        // layerNumber 1 (factor 9) the same parts get -14, -13, -12, -11 and -10.
        if (CustomerHandlerScript._instance.layerNumber == 1)
        {
            myAnimation.GetComponent<SpriteRenderer>().sortingOrder = -5 - (CustomerHandlerScript._instance.layerNumber * 9);
            // The collider is off while walking so the customer cannot be served on the way. It is
            // enabled again only on arrival at the table.
            myCollider.enabled = false;
            if (myEyes != null)
            {
                myBackEyes.sortingOrder = -4 - (CustomerHandlerScript._instance.layerNumber * 9);
                myEyes.sortingOrder = -2 - (CustomerHandlerScript._instance.layerNumber * 9);
                EyeLences.sortingOrder = -3 - (CustomerHandlerScript._instance.layerNumber * 9);
            }
            if (myFacialExpression != null)
            {
                myFacialExpression.sortingOrder = -1 - (CustomerHandlerScript._instance.layerNumber * 9);
                // Accessories are drawn at the face's order, and only when a face renderer exists.
                charctersAccessories.sortingOrder = myFacialExpression.sortingOrder;
            }
        }
        else
        {
            myAnimation.GetComponent<SpriteRenderer>().sortingOrder = -5 - (CustomerHandlerScript._instance.layerNumber * 3);
            myCollider.enabled = false;
            if (myEyes != null)
            {
                myBackEyes.sortingOrder = -4 - (CustomerHandlerScript._instance.layerNumber * 3);
                myEyes.sortingOrder = -2 - (CustomerHandlerScript._instance.layerNumber * 3);
                EyeLences.sortingOrder = -3 - (CustomerHandlerScript._instance.layerNumber * 3);
            }
            if (myFacialExpression != null)
            {
                myFacialExpression.sortingOrder = -1 - (CustomerHandlerScript._instance.layerNumber * 3);
                charctersAccessories.sortingOrder = myFacialExpression.sortingOrder;
            }
        }
        // Each walk raises the shared counter, so the next customer to walk gets lower sorting
        // orders.
        CustomerHandlerScript._instance.layerNumber++;
        myAnimation.Play();
        // Only x and z are targeted; the customer keeps their current height.
        finalPos = new Vector3(finalPos.x, transform.position.y, finalPos.z);
        float distance = Vector3.Distance(transform.position, finalPos);
        float speed = 5f;
        if (toOrder == false)
        {
            CustomerOnTable = false;
            // Only an unserved customer hands positionTaken back to availablePositions here.
            if (customerSurvedwithfood == false)
            {
                CustomerHandlerScript._instance.availablePositions.Add(positionTaken);
            }
            if (myEyes != null)
            {
                myEyes.gameObject.SetActive(false);
            }
            // Empties the current arena's order list so that leftover dishes cannot be served once
            // the customer has left.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    myOrder01.Clear();
                    break;
                case "2":
                    myOrder02.Clear();
                    break;
                case "3":
                    myOrder03.Clear();
                    break;
                case "4":
                    myOrder04.Clear();
                    break;
                case "5":
                    myOrder05.Clear();
                    break;
            }
			cornSurved = false;
			cornRemoved = false;
            // The bubble is hidden on the way out even when the leave was caused by a timeout or
            // by a finished extra-food serve.
            if (orderPanel.activeInHierarchy)
            {
                orderPanel.SetActive(false);
            }
            IsAskingForExtraFood = false;
            ExtraFoodOrderPanel.SetActive(false);
            // The leave guard is released at the start of the walk out, not when the customer
            // reaches the end position.
            moveToendpositionBool = false;
            speed = 5f;
            // Cleared here so the next visit starts unserved, after the spot-return check above
            // has used it.
            customerSurvedwithfood = false;
        }
        else
        {
            // On the way in the face starts happy and the eye objects are shown.
            if (myFacialExpression != null)
            {
                myFacialExpression.sprite = expressions[2];
                EyeLencesAnimator.gameObject.SetActive(true);
                myEyesAnimator.gameObject.SetActive(true);
            }
        }
        // Zeroed in both directions. MoveToEndPosition has already copied these totals to the coin
        // image.
        coinsSpent = 0;
        myWaitingTime = 0;
        Bonus = 0;
        Xp = 0;
        // Moves one step of speed times deltaTime each frame until within 0.1 units; covering 5
        // units takes about a second.
        while (distance > 0.1f)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, finalPos, step);
            distance = Vector3.Distance(transform.position, finalPos);
            yield return 0;
        }
        // The eye animators stop after the walk out and start again on the next arrival.
        if (toOrder == false)
        {
            EyeLencesAnimator.enabled = false;
            myEyesAnimator.enabled = false;
            EyeLencesAnimator.gameObject.SetActive(false);
            myEyesAnimator.gameObject.SetActive(false);
        }
        if (toOrder)
        {
            CustomerOnTable = true;
            // Tutorial levels pause the patience timer. Arena 1 pauses on level 18 (CornMachine),
            // level 1 (Arena01Tut_01) and level 4 (Arena01Tut_03). Arena 3 pauses on level 1 while
            // any of ServeCake, ServeDoNut or serveCoffee is 0. Arena 5 pauses on level 1 while
            // ServeIceCream is 0. Arenas 2 and 4 keep the false set in Start.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    // && binds tighter than ||, so the condition reads as three separate
                    // key-and-level pairs, any of which pauses the timer.
                    if (PlayerPrefs.GetInt("CornMachine") == 0 && DynamicUIScript.instance.LevelHitNumber == 18 || PlayerPrefs.GetInt("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 || DynamicUIScript.instance.LevelHitNumber == 4 && PlayerPrefs.GetInt("Arena01Tut_03") == 0)
                    {
                        stopCustomerWatingTime = true;
                    }
                    else
                    {
                        stopCustomerWatingTime = false;
                    }
                    break;
                case "3":
                    if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1
                       || PlayerPrefs.GetInt("ServeDoNut") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 || PlayerPrefs.GetInt("serveCoffee") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                    {
                        stopCustomerWatingTime = true;
                    }
                    else
                    {
                        stopCustomerWatingTime = false;
                    }
                    break;
                case "5":
                    if (PlayerPrefs.GetInt("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                    {
                        stopCustomerWatingTime = true;
                    }
                    else
                    {
                        stopCustomerWatingTime = false;
                    }
                    break;
            }
            EyeLencesAnimator.enabled = true;
            myEyesAnimator.enabled = true;
            myCollider.enabled = true;
            // Snaps to the exact target, because the walk loop stops up to 0.1 units short.
            transform.position = finalPos;
            // Each visit starts with a green bar even before the first Expressions run.
            waitingSlider.color = Color.green;
            orderPanel.SetActive(true);
            // One roll in three asks for extra food, unless the arena check below forces the roll
            // to 0.
            extraFoodPossibilities = Mathf.RoundToInt(UnityEngine.Random.Range(0, 3));//Will be Nos from 0 to 2
            // For each arena, the roll is set to 0 when the mission lock check for its level key
            // returns true and the extra-food availability check returns false. The level numbers
            // are 21, 30, 15, 25 and 23 for arenas 1 to 5, used as keys of the form "1-Levels-21".
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + 21, false) && !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                    {
                        extraFoodPossibilities = 0;
                    }
                    break;
                case "2":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + 30, false) && !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                    {
                        extraFoodPossibilities = 0;
                    }
                    break;
                case "3":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + 15, false) && !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                    {
                        extraFoodPossibilities = 0;
                    }
                    break;
                case "4":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + 25, false) && !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                    {
                        extraFoodPossibilities = 0;
                    }
                    break;
                case "5":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + 23, false) && !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                    {
                        extraFoodPossibilities = 0;
                    }
                    break;
            }
            if (extraFoodPossibilities == 2)
            {
                IsAskingForExtraFood = true;
                ExtraFoodOrderPanel.SetActive(true);
            }
            // orderPlaced is set before GetOrder, so Update starts timing as soon as the dishes
            // are drawn.
            orderPlaced = true;
            GetOrder();
        }
        else
        {
			// Reset so the next visit's first dish counts as 1 in SetEatableOrders.
			placeAsPerOrderCount=0;
			myOrderPos.Clear();
			// Hides the plate's dishes so the pooled object shows nothing when it is reused.
			foreach(Transform child in plateOfEatableOrder.transform)
			{
				if(child.gameObject.activeSelf)
				{
					child.gameObject.SetActive(false);
				}
			}
			orderPanel.SetActive(false);
            IsAskingForExtraFood = false;
            ExtraFoodOrderPanel.SetActive(false);
            // Moves back to the start x and z at the current height, ready to be drawn from the
            // pool again.
            transform.position = new Vector3(CustomerHandlerScript._instance.customerStartPosition.position.x, transform.position.y, CustomerHandlerScript._instance.customerStartPosition.position.z);
            // Once added, the handler may hand this object out for a new visit.
            CustomerHandlerScript._instance.customerPool.Add(this);
            CustomerOnTable = false;

		}

        // Both directions end by stopping the walk animation and restoring the resting sorting
        // orders: body 0, back eyes 1, lenses 3, face and accessories 5, eyes 6.
        myAnimation.Stop();
        myAnimation.GetComponent<SpriteRenderer>().sortingOrder = 0;
        if (myEyes != null)
        {
            myBackEyes.sortingOrder = 1;
            myEyes.sortingOrder = 6;
            EyeLences.sortingOrder = 3;
        }
        if (myFacialExpression != null)
        {
            myFacialExpression.sortingOrder = 5;
            charctersAccessories.sortingOrder = 5;
        }
        // Runs after every walk, in or out. It ends the level once the handler's timer is still
        // positive and customerPassedByTable has reached the level's customer total, for example
        // on the 12th departure in a 12-customer level.
        if (CustomerHandlerScript._instance.gameTimer > 0 && CustomerHandlerScript._instance.customerPassedByTable
            >= DynamicUIScript.instance.totalCustomerOnCurrentLevel)
        {
			CustomerHandlerScript._instance.GameOver("allOderDone");
        }
    }

}
