/*
 * Runs one timed level of customer service. Awake picks the arrival interval and the level length
 * for the current arena and level, and Start sizes the timer bar and launches arrivals.
 * BringCustomers then counts the clock down each frame, seats pool customers in free seats and
 * plays the closing-seconds warning, while tutorial levels instead seat one scripted customer and
 * open the matching tutorial step. When time runs out, or GameOver is called from outside, seated
 * customers are sent away, leftover coins are collected and FinalResultGameOver shows the result.
 * On the first miss of the money goal it instead pauses and offers more time, which
 * payGemsToGetExtraORwatchAds grants by extending the clock, freeing about half the customer quota
 * and restarting arrivals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class CustomerHandlerScript : MonoBehaviour
{
    /// <summary>
    /// Seconds left in the level: loaded from CustomerDynamicData[0] in Awake, counted down each
    /// frame by BringCustomers and extended by payGemsToGetExtraORwatchAds.
    /// </summary>
    public float gameTimer;
    /// <summary>
    /// Full span of the timer bar, set in Start to gameTimer * 100 / 80, so the span is 25% longer
    /// than the level time; 80 s gives 100.
    /// </summary>
    public float totalGamePlayTimeForPlayThisLevel_Timerbar;
    /// <summary>
    /// What is left of the bar span; it drops by the frame time alongside gameTimer and the fill is
    /// (span - this) / span. With 80 s and a span of 100 it is 20 when time runs out, so the bar
    /// ends 0.8 full.
    /// </summary>
    public float totalGamePlayTimeForPlayThisLevelBase_Timerbar;
    /// <summary>
    /// Seat transforms; the entries of availablePositions index into this array.
    /// </summary>
    public Transform[] customerPositions;
    /// <summary>
    /// Indices of seats not yet taken; a seated customer's index is removed from here and kept in
    /// its positionTaken, and arrivals only count time and spawn while this list is not empty.
    /// </summary>
    public List<int> availablePositions = new List<int>();
    public Transform customerStartPosition;
    public Transform customerEndPosition;
    /// <summary>
    /// Customers not yet sent in; each seated customer is removed, so this list shrinks as the
    /// level goes on.
    /// </summary>
    public List<CustomerScript> customerPool;
    /// <summary>
    /// Every customer, seated or not; SendbackToCustomer walks this list at game over to send away
    /// those still at a table.
    /// </summary>
    public List<CustomerScript> mainCustomerPool;
    /// <summary>
    /// CheckCoinsOnTable reads entries 0 to 3, so this array must hold at least four coins.
    /// </summary>
    public Coins[] coinImages;
    /// <summary>
    /// Set when the countdown ends; while it is true InitializeCustomer seats nobody.
    /// </summary>
    public bool timerStopped;
    public static CustomerHandlerScript _instance;
    /// <summary>
    /// Set once the arrival quota has been overrun; BringCustomers seats no more while it is true.
    /// </summary>
    public bool stop;
    /// <summary>
    /// True once the last customer of the quota is seated; FinalResultGameOver needs it before it
    /// shows the result for an "allOderDone" game over.
    /// </summary>
    public bool customerMaxLimit;
    public RuntimeAnimatorController coinWithBonus;
    public RuntimeAnimatorController coinWithOutBonus;
    public int CustomerSurved;
    /// <summary>
    /// Reset in Start and lowered together with noOfCustomers when extra time is bought.
    /// </summary>
    public int customerPassedByTable;
    /// <summary>
    /// Band 0, 1 or 2, chosen in Awake from LevelHitNumber and appended to the level data keys.
    /// </summary>
    public int LevelNumber = 1;
    public GameObject[] FoodLevel1;
    public GameObject[] FoodLevel2;
    public GameObject[] FoodLevel3;
    public GameObject[] FoodLevel4;
    public GameObject[] FoodLevel5;

    [HideInInspector]
    public int layerNumber;
    public Image TimerImage;

    /// <summary>
    /// gameTimer and customerSinceTime have to be settled here, because Start sizes the timer bar
    /// from gameTimer.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        // Nine slots of level data; this class reads only index 0, the level length. If ArenaNum
        // matches none of the cases below, they stay zero and gameTimer keeps its Inspector value.
        CustomerDynamicData = new int[9];
        // Base seconds between arrivals for this arena; int.Parse throws if ArenaNum is not a
        // whole number.
        customerSinceTime = GlobalDataHandler.instance.getCustomerSinceTime(int.Parse(DynamicUIScript.instance.ArenaNum));
        // Each case sorts LevelHitNumber into three bands (up to 15, 16 to 30, above 30) and
        // shifts the interval by band; a smaller interval brings customers sooner. For arena "1"
        // at level 12 (band 0, above 10), a stored interval of 8 becomes 6.
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                if (DynamicUIScript.instance.LevelHitNumber <= 15)
                {
                    LevelNumber = 0;
                    if (DynamicUIScript.instance.LevelHitNumber > 10)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else if (DynamicUIScript.instance.LevelHitNumber > 5)
                    {
                        customerSinceTime = customerSinceTime;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime + 3;
                    }
                }
                else if ((DynamicUIScript.instance.LevelHitNumber > 15) && (DynamicUIScript.instance.LevelHitNumber <= 30))
                {
                    LevelNumber = 1;
                    if (DynamicUIScript.instance.LevelHitNumber > 20)
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                }
                else
                {
                    LevelNumber = 2;
                    if (DynamicUIScript.instance.LevelHitNumber > 30)
                    {
                        customerSinceTime = customerSinceTime - 4;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                }
                // Each of the four setters is called with the band key and true.
                GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, true);//Arena 1
                GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus("1-Arena01-" + LevelNumber, true);//Arena 1
                GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("1-Arena01-" + LevelNumber, true);//Arena 1
                GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("1-Arena01-" + LevelNumber, true);//Arena 1
                // Called with false, the setter returns an array whose first nine values are
                // copied here; Array.Copy throws if it holds fewer than nine.
                Array.Copy(GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, false), CustomerDynamicData, 9);
                gameTimer = CustomerDynamicData[0];
                break;
            case "3":
                if (DynamicUIScript.instance.LevelHitNumber <= 15)
                {
                    LevelNumber = 0;
                    if (DynamicUIScript.instance.LevelHitNumber > 10)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else if (DynamicUIScript.instance.LevelHitNumber > 5)
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime;
                    }
                }
                else if ((DynamicUIScript.instance.LevelHitNumber > 15) && (DynamicUIScript.instance.LevelHitNumber <= 30))
                {
                    LevelNumber = 1;
                    if (DynamicUIScript.instance.LevelHitNumber > 20)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                }
                else
                {
                    LevelNumber = 2;
                    if (DynamicUIScript.instance.LevelHitNumber > 30)
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                }
                // Here only the tip-time, tip-amount and extra-customer keys use the "2-Arena02-"
                // prefix; the level data key and the copy below still use "1-Arena01-".
                GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, true);//Arena 3
                GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus("2-Arena02-" + LevelNumber, true);//Arena 3
                GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("2-Arena02-" + LevelNumber, true);//Arena 3
                GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("2-Arena02-" + LevelNumber, true);//Arena 3
                Array.Copy(GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, false), CustomerDynamicData, 9);
                gameTimer = CustomerDynamicData[0];
                break;
            case "5":
                if (DynamicUIScript.instance.LevelHitNumber <= 15)
                {
                    LevelNumber = 0;
                    if (DynamicUIScript.instance.LevelHitNumber > 10)
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                    else if (DynamicUIScript.instance.LevelHitNumber > 5)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                }
                else if ((DynamicUIScript.instance.LevelHitNumber > 15) && (DynamicUIScript.instance.LevelHitNumber <= 30))
                {
                    LevelNumber = 1;
                    if (DynamicUIScript.instance.LevelHitNumber > 20)
                    {
                        customerSinceTime = customerSinceTime - 4;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                }
                else
                {
                    LevelNumber = 2;
                    if (DynamicUIScript.instance.LevelHitNumber > 30)
                    {
                        customerSinceTime = customerSinceTime - 4;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 4;
                    }
                }
                GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, true);//Arena 5
                GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus("3-Arena03-" + LevelNumber, true);//Arena 5
                GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("3-Arena03-" + LevelNumber, true);//Arena 5
                GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("3-Arena03-" + LevelNumber, true);//Arena 5
                Array.Copy(GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, false), CustomerDynamicData, 9);
                gameTimer = CustomerDynamicData[0];
                break;
            case "4":
                if (DynamicUIScript.instance.LevelHitNumber <= 15)
                {
                    LevelNumber = 0;
                    if (DynamicUIScript.instance.LevelHitNumber > 10)
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                    else if (DynamicUIScript.instance.LevelHitNumber > 5)
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime;
                    }
                }

                else if ((DynamicUIScript.instance.LevelHitNumber > 15) && (DynamicUIScript.instance.LevelHitNumber <= 30))
                {
                    LevelNumber = 1;
                    if (DynamicUIScript.instance.LevelHitNumber > 20)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                }
                else
                {
                    LevelNumber = 2;
                    if (DynamicUIScript.instance.LevelHitNumber > 30)
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                }
                GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, true);//Arena 4
                GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus("4-Arena04-" + LevelNumber, true);//Arena 4
                GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("4-Arena04-" + LevelNumber, true);//Arena 4
                GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("4-Arena04-" + LevelNumber, true);//Arena 4
                Array.Copy(GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, false), CustomerDynamicData, 9);
                gameTimer = CustomerDynamicData[0];
                break;
            case "2":
                if (DynamicUIScript.instance.LevelHitNumber <= 15)
                {
                    LevelNumber = 0;
                    if (DynamicUIScript.instance.LevelHitNumber > 10)
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                    else if (DynamicUIScript.instance.LevelHitNumber > 5)
                    {
                        customerSinceTime = customerSinceTime + 3;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime + 3;
                    }
                }
                else if ((DynamicUIScript.instance.LevelHitNumber > 15) && (DynamicUIScript.instance.LevelHitNumber <= 30))
                {
                    LevelNumber = 1;
                    if (DynamicUIScript.instance.LevelHitNumber > 20)
                    {
                        customerSinceTime = customerSinceTime - 2;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 1;
                    }
                }
                else
                {
                    LevelNumber = 2;
                    if (DynamicUIScript.instance.LevelHitNumber > 30)
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                    else
                    {
                        customerSinceTime = customerSinceTime - 3;
                    }
                }
                // Arena "2" registers its tip and extra-customer keys under the "5-Arena05-"
                // prefix.
                GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, true);//Arena 2
                GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus("5-Arena05-" + LevelNumber, true);//Arena 2
                GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("5-Arena05-" + LevelNumber, true);//Arena 2
                GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("5-Arena05-" + LevelNumber, true);//Arena 2
                Array.Copy(GlobalDataHandler.instance.setLevelDynamicDataStatus("1-Arena01-" + LevelNumber, false), CustomerDynamicData, 9);
                gameTimer = CustomerDynamicData[0];
                break;
        }
    }

    private void Start()
    {
        TimerImage.color = Color.green;
        layerNumber = 0;
        // Making the span 1.25 times the level length leaves the bar 80% full at time over.
        totalGamePlayTimeForPlayThisLevel_Timerbar = (((gameTimer * 100) / 80));
        totalGamePlayTimeForPlayThisLevelBase_Timerbar = totalGamePlayTimeForPlayThisLevel_Timerbar;
        // The quota is the model's customer count plus the level's extra customers;
        // InitializeCustomer compares noOfCustomers against it.
        DynamicUIScript.instance.totalCustomerOnCurrentLevel = DBAccessBridge.instanceDB.currentModel.totalCustomer + DynamicUIScript.instance.LevelExtraCustomer;
        GUIScript.instance.remaningCustomerTocome(DynamicUIScript.instance.totalCustomerOnCurrentLevel);
        //set Customer droping coin image;
        coinWithBonus = (RuntimeAnimatorController)Resources.Load("CoinWithBonus");
        coinWithOutBonus = (RuntimeAnimatorController)Resources.Load("CoinWithoutBonus");
        CustomerSurved = 0;
        customerPassedByTable = 0;
        TimerImage.fillAmount = 0;
        // Arrivals start only after the bar, the counters and the coin controllers have been set.
        StartCoroutine(sendCustomersForOrders());
    }
    /// <summary>
    /// Reacts only in arena "3" on level 1 while the "serveCoffee" or the "ServeDoNut" flag is
    /// still 0; both branches seat a tutorial customer at list index currentNum.
    /// </summary>
    public void callNewTutCustomer(int currentNum)
    {
        if (PlayerPrefs.GetInt("serveCoffee") == 0 && (DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("3")))
        {
            StartCoroutine(BringTutCustomers(currentNum));
        }
        else if (PlayerPrefs.GetInt("ServeDoNut") == 0 && (DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("3")))
        {
            StartCoroutine(BringTutCustomers(currentNum));
        }
    }
    /// <summary>
    /// After one second, the first true tutorial condition seats a single tutorial customer at list
    /// index 1, and regular arrivals do not start. Otherwise BringCustomers(5) starts and is kept
    /// in startCustomers so GameOver can stop it. On the tutorial paths startCustomers stays unset
    /// until startBringCustomers runs.
    /// </summary>
    IEnumerator sendCustomersForOrders()
    {
        yield return new WaitForSeconds(1f);

        if ((PlayerPrefs.GetInt("Arena01Tut_01") == 0) && (DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("1")))
        {
            StartCoroutine(BringTutCustomers(1));
        }
        else if ((PlayerPrefs.GetInt("Arena01Tut_03") == 0) && (DynamicUIScript.instance.LevelHitNumber == 4) && (DynamicUIScript.instance.ArenaNum.Contains("1")))
        {
            StartCoroutine(BringTutCustomers(1));
        }
        else if ((PlayerPrefs.GetInt("CornMachine") == 0) && (DynamicUIScript.instance.LevelHitNumber == 18) && (DynamicUIScript.instance.ArenaNum.Contains("1")))
        {
            StartCoroutine(BringTutCustomers(1));
        }
        else if ((PlayerPrefs.GetInt("ServeCake") == 0) && (DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("3")))
        {
            StartCoroutine(BringTutCustomers(1));
        }
        else if ((PlayerPrefs.GetInt("ServeIceCream") == 0) && (DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("5")))
        {
            StartCoroutine(BringTutCustomers(1));
        }
        else
        {
            startCustomers = BringCustomers(5.0f);
            StartCoroutine(startCustomers);
        }
    }

    /// <summary>
    /// Starts regular arrivals after a 5 s delay and stores the handle in startCustomers, replacing
    /// any earlier one.
    /// </summary>
    public void startBringCustomers()
    {
        startCustomers = BringCustomers(5.0f);
        StartCoroutine(startCustomers);
    }

    /// <summary>
    /// Used after extra time: adds 1.25 times the new gameTimer to the bar remainder, so the bar
    /// drops back. With gameTimer raised from about 0 to 20 and a span of 100, the remainder goes
    /// from 20 to 45 and the fill from 0.8 to 0.55. This run is not stored in startCustomers.
    /// </summary>
    public void getCustomers()
    {
        totalGamePlayTimeForPlayThisLevelBase_Timerbar = totalGamePlayTimeForPlayThisLevelBase_Timerbar + (((gameTimer * 100) / 80));
        StartCoroutine(BringCustomers(0.25f));
    }

    public IEnumerator BringTutCustomers(int num)
    {
        yield return new WaitForSeconds(2f);
        InitializeTutCustomer(num);
    }

    /// <summary>
    /// Seats one customer as soon as the delay ends, then loops once per frame until gameTimer
    /// reaches 0, seating another each time customerSinceTime seconds of free-seat time have built
    /// up.
    /// </summary>
    IEnumerator BringCustomers(float time)
    {
        yield return new WaitForSeconds(time);
        InitializeCustomer();
        float timerSinceLastChar = 0.0f;
        while (gameTimer > 0)
        {
            // Scaled frame time, so the clock stands still while Time.timeScale is 0.
            gameTimer -= Time.deltaTime;
            // playTicTic marks the warning phase: it turns true between 20 and 15 s, false between
            // 15 and 10 s and true again below 10 s, so each phase calls playTicTic once at a
            // faster rate (1.0, 1.15, 1.25). The red/green blink starts only in the first phase
            // and repeats every second until CancelInvoke.
            if ((gameTimer < 20) && (gameTimer > 15))
            {
                if (!playTicTic)
                {
                    InvokeRepeating("glowTicTicColor", 1.0f, 1.0f);
                    playTicTic = true;
                    GUIScript.instance.playTicTic(1.0f);
                }
            }
            else if ((gameTimer < 15) && (gameTimer > 10))
            {
                if (playTicTic)
                {
                    playTicTic = false;
                    GUIScript.instance.playTicTic(1.15f);
                }
            }
            else if (gameTimer < 10)
            {
                if (!playTicTic)
                {
                    playTicTic = true;
                    GUIScript.instance.playTicTic(1.25f);
                }
            }

           
            totalGamePlayTimeForPlayThisLevelBase_Timerbar -= Time.deltaTime;
            // The fill grows from 0 toward 0.8; 40 s into an 80 s level with a span of 100 the
            // remainder is 60, so the fill is 0.4.
            TimerImage.fillAmount = (totalGamePlayTimeForPlayThisLevel_Timerbar - totalGamePlayTimeForPlayThisLevelBase_Timerbar) / totalGamePlayTimeForPlayThisLevel_Timerbar;
            // The gap timer only advances while a seat is free, so a full room holds back the next
            // arrival instead of banking the time.
            if (availablePositions.Count > 0)
            {
                timerSinceLastChar += Time.deltaTime;
            }
            // Once the interval has passed, the count restarts at 0 whether or not a customer
            // could be seated; with an interval of 6, one customer comes after each 6 s of
            // free-seat time.
            if (timerSinceLastChar > customerSinceTime && wait)
            {
                if ((availablePositions.Count > 0) && !stop)
                {
                    InitializeCustomer();
                }
                timerSinceLastChar = 0f;
            }
            // Yielding 0 resumes the loop on the next frame.
            yield return 0;
        }
        // Reached only when the countdown runs out; a stopped run never gets here.
        timerStopped = true;
        GameOver("timeOver");
    }

    /// <summary>
    /// Target of InvokeRepeating; flips the timer image between red and green on each call.
    /// </summary>
    private void glowTicTicColor()
    {
        if (TimerImage.color == Color.red)
            TimerImage.color = Color.green;
        else
            TimerImage.color = Color.red;
    }

    /// <summary>
    /// Seats a random pool customer at availablePositions[num], which is a list index and not a
    /// seat number; num must be below the list count and the pool must not be empty, or the
    /// indexing throws. Unlike InitializeCustomer it ignores timerStopped and the quota, but it
    /// still adds to noOfCustomers.
    /// </summary>
    public void InitializeTutCustomer(int num)
    {
        int customerID = UnityEngine.Random.Range(0, customerPool.Count);
        noOfCustomers += 1;
        GUIScript.instance.remaningCustomerTocome(DynamicUIScript.instance.totalCustomerOnCurrentLevel - noOfCustomers);
        StartCoroutine(customerPool[customerID].MoveToPosition(customerPositions[availablePositions[num]].position, true));
        customerPool[customerID].positionTaken = availablePositions[num];
        // List.Remove drops the first entry equal to that seat value.
        availablePositions.Remove(availablePositions[num]);
        customerPool.Remove(customerPool[customerID]);
        StartCoroutine(callTutScreen(num));
    }

    /// <summary>
    /// Opens the tutorial step for the arena and the num given to InitializeTutCustomer. In arena 1
    /// the step opens after 4 s for num 1 and after 2 s for any other num; arenas 3 and 5 open it
    /// at once.
    /// </summary>
    IEnumerator callTutScreen(int num)
    {
        if ((DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("1")))
        {
            if (num == 1)
            {
                yield return new WaitForSeconds(4f);
                // With num equal to 1, this activates child 0.
                Arena01GameManager.instance.tutObjects.transform.GetChild(num - 1).gameObject.SetActive(true);
            }
            else
            {
                yield return new WaitForSeconds(2f);
                Arena01GameManager.instance.tutObjects.transform.GetChild(7).gameObject.SetActive(true);
				Arena01GameManager.instance.glassForceFill.fillGlassWithForce();
            }
        }
        else if ((DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("3")))
        {
            if (num == 1)
            {
                Arena03GameManager.instance.tutorial[0].SetActive(true);
            }
            else if (num == 2)
            {
                Arena03GameManager.instance.tutorial[6].SetActive(true);
                // Only glasses active in the hierarchy start their tutorial fill.
                if (Arena03GameManager.instance.glassForceFill01.gameObject.activeInHierarchy)
                {
                    Arena03GameManager.instance.glassForceFill01.startJuiceFillForTut();
                }
                if (Arena03GameManager.instance.glassForceFill02.gameObject.activeInHierarchy)
                {
                    Arena03GameManager.instance.glassForceFill02.startJuiceFillForTut();
                }
                if (Arena03GameManager.instance.glassForceFill03.gameObject.activeInHierarchy)
                {
                    Arena03GameManager.instance.glassForceFill03.startJuiceFillForTut();
                }
                if (Arena03GameManager.instance.glassForceFill04.gameObject.activeInHierarchy)
                {
                    Arena03GameManager.instance.glassForceFill04.startJuiceFillForTut();
                }
            }
            else if (num == 0)
            {
                Arena03GameManager.instance.tutorial[8].SetActive(true);
                Arena03GameManager.instance.DoNutMachine.enabled = true;
            }
        }
        else if ((DynamicUIScript.instance.LevelHitNumber == 1) && (DynamicUIScript.instance.ArenaNum.Contains("5")))
        {
            if (num == 1)
            {
                Arena05GameManager.instance.tutorial[0].SetActive(true);
                Arena05GameManager.instance.PlateBase.enabled = true;
            }
        }
        // Waits for the end of the frame; nothing runs after it.
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Both random picks happen before the checks; on an empty list Random.Range(0, 0) returns 0,
    /// and the indices are used only after the counts are checked.
    /// </summary>
    public void InitializeCustomer()
    {
        int customerID = UnityEngine.Random.Range(0, customerPool.Count);
        int randPositionId = UnityEngine.Random.Range(0, availablePositions.Count);
        if (!timerStopped)
        {
            if (customerPool.Count > 0 && availablePositions.Count > 0)
            {
                // noOfCustomers rises before the quota check, so an attempt past the quota still
                // counts. With a quota of 10, the tenth seating sets customerMaxLimit, and the
                // next attempt raises the count to 11 and sets stop instead of seating.
                noOfCustomers += 1;
                if (noOfCustomers <= DynamicUIScript.instance.totalCustomerOnCurrentLevel)
                {
                    GUIScript.instance.remaningCustomerTocome(DynamicUIScript.instance.totalCustomerOnCurrentLevel - noOfCustomers);
                    // After the move starts, the seat and the customer are taken off their free
                    // lists so neither is handed out again.
                    StartCoroutine(customerPool[customerID].MoveToPosition(customerPositions[availablePositions[randPositionId]].position, true));
                    customerPool[customerID].positionTaken = availablePositions[randPositionId];
                    availablePositions.Remove(availablePositions[randPositionId]);
                    customerPool.Remove(customerPool[customerID]);
                    if (noOfCustomers == DynamicUIScript.instance.totalCustomerOnCurrentLevel)
                    {
                        customerMaxLimit = true;
                        
                    }
                }
                else
                {
                    stop = true;
                }
            }
        }
    }
    /// <summary>
    /// Sets the flag that BringCustomers checks before each timed arrival.
    /// </summary>
    private void waitf()
    {
        wait = true;
    }
    /// <summary>
    /// Timed arrivals happen only while this is true; it starts true.
    /// </summary>
    bool wait = true;
    /// <summary>
    /// Seconds of free-seat time between arrivals, set in Awake.
    /// </summary>
    float customerSinceTime;
    bool playTicTic;
    /// <summary>
    /// Customers seated this level, plus any attempt past the quota; lowered when extra time is
    /// bought.
    /// </summary>
    public int noOfCustomers;
    /// <summary>
    /// Handle of the regular arrival run, kept so GameOver can pass it to StopCoroutine.
    /// </summary>
    IEnumerator startCustomers;
    /// <summary>
    /// Set once the extra-time offer has been shown; it makes the offer one-time and changes what
    /// GameOver stops.
    /// </summary>
    bool levelFailedAds;
    public int[] CustomerDynamicData;

    /// <summary>
    /// The clean-up is staggered: seated customers leave after 2 s, table coins are handled after
    /// 2.5 s and the result check runs after 4.5 s.
    /// </summary>
    public void GameOver(string overThings)
    {
        GUIScript.instance.ticticAudioSource.Stop();
        TimerImage.color = Color.red;
        // When all orders are done, the countdown is stopped here; at time over it has already
        // ended by itself. After the ad offer has been used once, nothing is stopped here.
        if (!levelFailedAds)
        {
            if (!overThings.Contains("timeOver"))
            {
                // Only the run stored in startCustomers can be stopped here; a run started by
                // getCustomers is not stored.
                StopCoroutine(startCustomers);
            }
        }
        StartCoroutine(SendbackToCustomer());
        StartCoroutine(CheckCoinsOnTable());
        StartCoroutine(FinalResultGameOver(overThings));
    }

    /// <summary>
    /// Goes straight to the result check and skips the departure and coin steps.
    /// </summary>
    public void GameOverByAdsPanel(string overThings)
    {
        StartCoroutine(FinalResultGameOver(overThings));
    }

    /// <summary>
    /// Either takes 5 gems and refreshes the menu, or resumes through the ad path, then adds a
    /// quarter of the arena's play time to gameTimer; a play time of 80 s adds 20.
    /// </summary>
    public void payGemsToGetExtraORwatchAds(bool PayGems)
    {
        if (PayGems)
        {
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 5);
            DynamicUIScript.instance.updateUpperMenu();
        }
        else
        {
            DynamicUIScript.instance.OnClick("ResumeButtonClicked");
        }
        gameTimer = gameTimer + (GlobalDataHandler.instance.getArenaLevelPlayTime(int.Parse(DynamicUIScript.instance.ArenaNum)) / 4);
        // Integer halving: a quota of 10 gives 5, so a count of 10 drops to 5 and five more
        // customers can be seated. At or below half, both counters go to 0.
        int half_count = DynamicUIScript.instance.totalCustomerOnCurrentLevel / 2;
        if (CustomerHandlerScript._instance.noOfCustomers > half_count)
        {
            CustomerHandlerScript._instance.noOfCustomers = CustomerHandlerScript._instance.noOfCustomers - half_count;
            CustomerHandlerScript._instance.customerPassedByTable = CustomerHandlerScript._instance.customerPassedByTable - half_count;
        }
        else
        {
            CustomerHandlerScript._instance.noOfCustomers = 0;
            CustomerHandlerScript._instance.customerPassedByTable = 0;
        }
        // Clearing these three flags lets InitializeCustomer and BringCustomers seat customers
        // again.
        timerStopped = false;
        customerMaxLimit = false;
        stop = false;
        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(false);
        GUIScript.instance.gameMenu.SetActive(true);
        // gameTimer must already be raised here, because getCustomers sizes the bar from the new
        // value.
        getCustomers();
        GUIScript.instance.adsFailedButton.SetActive(false);
        // Undoes the pause set in FinalResultGameOver.
        Time.timeScale = 1;
        TimerImage.color = Color.green;
        GUIScript.instance.ticticAudioSource.Stop();
        CancelInvoke("glowTicTicColor");
    }

    /// <summary>
    /// After 4.5 s, the first miss of the money goal pauses the game and offers extra time.
    /// Otherwise the result is shown for "timeOver", or for "allOderDone" once the whole quota was
    /// seated; a second miss takes this path too.
    /// </summary>
    IEnumerator FinalResultGameOver(string _overThings)
    {
        yield return new WaitForSeconds(4.5f);
        //If customer not able to completed level check ads
        if (GUIScript.instance.earnedMoney < DBAccessBridge.instanceDB.currentModel.levelGoal && !levelFailedAds)
        {
            levelFailedAds = true;
            GUIScript.instance.gameMenu.SetActive(false);
            DynamicUIScript.instance.GamePlayUpperMenu.SetActive(true);
            GUIScript.instance.adsFailedButton.SetActive(true);
            TimerImage.color = Color.green;
            GUIScript.instance.ticticAudioSource.Stop();
            CancelInvoke("glowTicTicColor");
            // A time scale of 0 freezes the countdown and every WaitForSeconds until
            // payGemsToGetExtraORwatchAds sets it back to 1.
            Time.timeScale = 0;
        }
        else
        {
            CancelInvoke("glowTicTicColor");
            if (_overThings == "timeOver")
            {
                StartCoroutine(showResult());
            }
            else if ((customerMaxLimit) && (_overThings == "allOderDone"))
            {
                StartCoroutine(showResult());
            }
            else if (timerStopped)
            {
            }
        }
    }

    /// <summary>
    /// WaitForSeconds runs on scaled time, so this 0.5 s delay does not pass while Time.timeScale
    /// is 0.
    /// </summary>
    public void ShowResultByClosingAdsPanel()
    {
        StartCoroutine(showResult());
    }
    IEnumerator showResult()
    {
        yield return new WaitForSeconds(0.5f);
        GUIScript.instance.showLevelResult();
    }
    /// <summary>
    /// After 2 s, each customer still at a table is sent to the exit; any exception ends the loop
    /// for the rest without being reported.
    /// </summary>
    IEnumerator SendbackToCustomer()
    {
        yield return new WaitForSeconds(2f);
        try
        {
            for (int i = 0; i < mainCustomerPool.Count; i++)
            {
                if (mainCustomerPool[i].CustomerOnTable)
                {
                    mainCustomerPool[i].MoveToEndPosition();
                }
            }
        }
        catch (Exception)
        {

        }
    }

    IEnumerator CheckCoinsOnTable()
    {
        yield return new WaitForSeconds(2.5f);
        // Coins that are still active are handled as if clicked at game end.
        for (int i = 0; i < 4; i++)
        {
            if (coinImages[i].gameObject.activeSelf)
            {
                coinImages[i].OnGameEndClick();
            }
        }
    }


}
