using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the slot minigame. A spin takes the bet, staggers the three reels and scores them once
/// all three have reported a stop. Every NextWin spins, the reels are rigged to land on one rolled
/// symbol.
/// </summary>
public class SlotControler : MonoBehaviour
{
    public float MultiplierFloat;
    public ParticleSystem[] AllParticles;
    [SerializeField]
    private Material MaterialForParticle;
    [SerializeField]
    private Texture[] TexturesForParticle;

    [SerializeField]
    private Transform[] ParentsForSlots;
    [SerializeField]
    private GameObject[] GemsAndGoldPrefabs;
    [SerializeField]
    private GameObject[] RewardGameObjects;
    [SerializeField]
    private Image[] StartSlotsButton;
    [SerializeField]
    private Sprite IsOnSprite;
    [SerializeField]
    private Sprite IsOffSprite;
    [SerializeField]
    private ItemType RewardType;
    [SerializeField]
    private string[] LostStringList;
    [SerializeField]
    private string[] PressedStringList;
    [SerializeField]
    private Transform[] RewardEndPoints;



    private List<GameObject> ObjectsMade;
    private AudioSource SlotsMainSource;
    private AudioSource SlotsFXSource;
    private List<ItemType> SelectedItems;
    private int SelectedBet;
    public Text TitleText;
    public int NextWin;
    private bool IsSlotsPaused;
    public static SlotControler _Inst;
    /// <summary>
    /// Gem values are ten times the gem payout, so 30, 50 and 100 pay 3, 5 and 10 gems. Gold values
    /// are multipliers on the bet. Every gem value is above 8 and every gold value is below it, and
    /// SlotStopped relies on this.
    /// </summary>
    public enum ItemType
    {
        Gem1 = 30,
        Gem2 = 50,
        Gem3 = 100,
        Gold1 = 3,
        Gold2 = 4,
        Gold3 = 5
    }
    public float MoveThemSpeed;
    public bool IsSlotRunning;
    public float TimeToMoveUp;

    public float[] StopYPositions;

    /// <summary>
    ///All The Sound Stuff
    /// </summary>
    public AudioClip ButtonMusicClip;
    public AudioClip SlotsRunningSound;
    public AudioClip SlotsWonSound;
    public AudioClip SlotsStopSound;
    public AudioClip CoinCollectSound;
    public AudioClip ConfettySound;

    private void OnEnable()
    {
        // When another instance already holds _Inst, spinning is locked and then released after
        // half a second.
        if (_Inst == null)
        {
            _Inst = this;
        }
        else
        {
            IsSlotRunning = true;
            StartCoroutine(WaitToEnableAgain());
        }

        FoodCourtManager.instance.birdGroup.SetActive(false);
        FoodCourtManager.instance.Fountain.SetActive(false);
        SoundControllerMenuScript.instance.SlotIsRunningForBackGroundMusic(true);
    }
    private void Start()
    {
        ObjectsMade = new List<GameObject>();
        SelectedItems = new List<ItemType>();
        MakeObjects();
        SlotsMainSource = GetComponent<AudioSource>();
        // The object needs two AudioSource components: the first plays the reel loop and the
        // second plays effects.
        SlotsFXSource = GetComponents<AudioSource>()[1];
        // Until the first win has been paid, the reels are rigged to Gold1.
        if (PlayerPrefs.GetInt("DidFirstRun", 0) == 0)
        {
            SetReward(ItemType.Gold1);
        }
        // Random.Range with ints excludes the upper bound, so this is 4 to 8 spins.
        NextWin = Random.Range(4, 9);
    }

    // Update is called once per frame
    void Update()
    {
        // Space rigs the reels to the Inspector RewardType and T toggles pause.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SetReward(RewardType);
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            IsSlotsPaused = !IsSlotsPaused;
            PauseSlots(IsSlotsPaused);
        }
    }
    void MakeReward(int TypeOfReward)
    {
        foreach (Transform TR in ParentsForSlots)
        {
            GameObject TempObj = Instantiate(RewardGameObjects[TypeOfReward], transform);
            TempObj.transform.position = TR.position;
            TempObj.GetComponent<RewardScript>().SetObject(RewardEndPoints[TypeOfReward]);
        }
    }
    public void SlotStopped(ItemType WhichType)
    {
        SlotsFXSource.clip = SlotsStopSound;
        SlotsFXSource.Play();
        SelectedItems.Add(WhichType);
        // Each reel reports once per spin, so the third report ends it.
        if (SelectedItems.Count > 2)
        {
            SlotsMainSource.Stop();
            if (SelectedItems[0] == SelectedItems[1] && SelectedItems[0] == SelectedItems[2])
            {
                int TempGoldInt = 0;
                int TempGemInt = 0;

                if ((int)SelectedItems[0] > 8)
                {
                    TempGemInt = (int)SelectedItems[0] / 10;
                    TitleText.text = "Won " + TempGemInt + " Gems";
                }
                else
                {
                    // These factors match the bet costs in StartMovingSlots, so gold won is bet
                    // times multiplier, e.g. a 500 bet on Gold3 pays 2500.
                    switch (SelectedBet)
                    {
                        case 0:
                            TempGoldInt = 100 * ((int)SelectedItems[0]);
                            break;
                        case 1:
                            TempGoldInt = 200 * ((int)SelectedItems[0]);
                            break;
                        case 2:
                            TempGoldInt = 500 * ((int)SelectedItems[0]);
                            break;
                    }
                    TitleText.text = "Won " + TempGoldInt + " Gold";
                }
                // False here because ShowJackPot re-enables the controls after its effects.
                SetNextWin(false);
                GiveReward(TempGoldInt, TempGemInt);
            }
            else
            {
                TitleText.text = LostStringList[Random.Range(0, LostStringList.Length)];
                Debug.Log("No Reward");
                SetNextWin(true);
            }
        }
    }
    /// <summary>
    /// Ends a spin: the reels accept a new start and the last child's button becomes clickable
    /// again.
    /// </summary>
    IEnumerator WaitToEnableAgain(float WaitTime = 0.5f)
    {
        yield return new WaitForSeconds(WaitTime);
        IsSlotRunning = false;
        StartSlotsButton[SelectedBet].sprite = IsOffSprite;
        transform.GetChild(transform.childCount - 1).GetComponent<Button>().interactable = true;
    }

    void SetNextWin(bool Activet)
    {

        // Counts down one per finished spin. At zero it resets and rigs the next result.
        NextWin--;
        if (NextWin < 1)
        {
            NextWin = Random.Range(4, 9);
            // Roll over 0..100, 101 values: 0-39 Gold1, 40-62 Gold2, 63-81 Gold3, 82-92 Gem1,
            // 93-96 Gem2, 97-100 Gem3.
            int Activated = Random.Range(0, 101);
            Debug.Log(Activated + " Is The Random Int");
            ItemType TypeTOSetItemType = ItemType.Gold1;
            if (Activated > 39 && Activated < 63)
            {
                TypeTOSetItemType = ItemType.Gold2;
            }
            else if (Activated > 62 && Activated < 82)
            {
                TypeTOSetItemType = ItemType.Gold3;
            }
            else if (Activated > 81 && Activated < 93)
            {
                TypeTOSetItemType = ItemType.Gem1;
            }
            else if (Activated > 92 && Activated < 97)
            {
                TypeTOSetItemType = ItemType.Gem2;
            }
            else if (Activated > 96)
            {
                TypeTOSetItemType = ItemType.Gem3;
            }
            SetReward(TypeTOSetItemType);
        }
        // Only a lost spin unlocks here, after one second.
        if (Activet)
        {
            StartCoroutine(WaitToEnableAgain(1f));
        }
    }

    public void StartMovingSlots(int WhichSlot)
    {

        int EachBetAmount = 100;
        switch (WhichSlot)
        {
            case 0:
                EachBetAmount = 100;
                break;
            case 1:
                EachBetAmount = 200;
                break;
            case 2:
                EachBetAmount = 500;
                break;
        }
        // The bet is only taken when no spin is running, even if the player has enough gold.
        if (GlobalDataHandler.instance.getCurrentGold() >= EachBetAmount)
        {
            if (!IsSlotRunning)
            {
                // The last child's button stays disabled for the whole spin.
                transform.GetChild(transform.childCount - 1).GetComponent<Button>().interactable = false;
                SelectedItems.Clear();
                StartSlotsButton[WhichSlot].sprite = IsOnSprite;
                TitleText.text = PressedStringList[Random.Range(0, PressedStringList.Length)];
                IsSlotRunning = true;
                SelectedBet = WhichSlot;
                StartCoroutine(PlayStartWheelSound());
                StartCoroutine(WaitForEachSlotMove());
                SlotsFXSource.clip = ButtonMusicClip;
                SlotsFXSource.Play();
                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - EachBetAmount);
                DynamicUIScript.instance.updateUpperMenu();
                GlobalDataHandler.instance.set10000GoldInCasino(EachBetAmount);
                AnalyticsTracker.instance.AnalyticsCasinoBetCustomEvents(EachBetAmount.ToString());
            }
        }
        else
        {
            DynamicUIScript.instance.LessOnMoney(true);
        }
    }
    IEnumerator WaitForEachSlotMove()
    {
        foreach (Transform TR in ParentsForSlots)
        {
            TR.GetComponent<ItemParentScript>().StartMovingSlots(MoveThemSpeed);
            // Starts each reel 0.2 seconds after the previous one.
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// Fills each reel with six distinct prefabs picked without replacement, so at least six
    /// prefabs are needed. The y positions are 210, 140, 70, 0, -70 and -140.
    /// </summary>
    void MakeObjects()
    {
        foreach (Transform TR in ParentsForSlots)
        {
            foreach (GameObject TR2 in GemsAndGoldPrefabs)
            {
                ObjectsMade.Add(TR2);
            }
            Vector2 StartingPoint = new Vector2(0, 210);
            for (int i = 0; i < 6; i++)
            {
                int TempInt = Random.Range(0, ObjectsMade.Count);
                GameObject TempObj = Instantiate(ObjectsMade[TempInt], TR);
                TempObj.GetComponent<RectTransform>().anchoredPosition = StartingPoint - new Vector2(0, (70 * i));
                // Removes the suffix Unity adds, so the instance keeps the prefab's name.
                // SetReward passes symbols by their enum name.
                TempObj.name = TempObj.name.Replace("(Clone)", string.Empty);
                ObjectsMade.RemoveAt(TempInt);
            }
            ObjectsMade.Clear();
        }
        // On the very first open, the reels are rigged to the Inspector RewardType.
        if (!PlayerPrefs.HasKey("TUT"))
        {
            SetReward(RewardType);
            PlayerPrefs.SetInt("TUT", 1);
        }
        StartCoroutine(WaitToEnableAgain(1.5f));
    }
    public void SetReward(ItemType WhichReward)
    {
        foreach (Transform TR in ParentsForSlots)
        {
            TR.GetComponent<ItemParentScript>().SetFirstReward(WhichReward.ToString());
        }
    }
    public void CloseSlots()
    {
        gameObject.SetActive(false);
    }
    void GiveReward(int GoldAmount, int GemAmount, int RewardType = 0)
    {
        // For example Gold2 at the 500 bet pays 2000, and Gold3 at the 200 bet pays exactly 1000.
        if (GoldAmount > 999)
        {
            GlobalDataHandler.instance.set1000GoldCasinoOneSpin();
        }
        // Particle texture 0 is used for gold and 1 for gems.
        StartCoroutine(ShowJackPot(GoldAmount > 0 ? 0 : 1, RewardType));
        Debug.Log("Won Gold " + GoldAmount);
        Debug.Log("Won Gems " + GemAmount);
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + GoldAmount);
        GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + GemAmount);
        DynamicUIScript.instance.updateUpperMenu();
        AnalyticsTracker.instance.AnalyticsCasinoWinCustomEvents(GoldAmount.ToString(), GemAmount.ToString());
        PlayerPrefs.SetInt("DidFirstRun", 1);


    }
    private void OnDisable()
    {
        _Inst = null;

        FoodCourtManager.instance.birdGroup.SetActive(true);
        FoodCourtManager.instance.Fountain.SetActive(true);
    }
    public IEnumerator PlayStartWheelSound()
    {
        yield return new WaitForSeconds(0.4f);
        // Skips the reel loop if it is already playing by the time the 0.4 second delay ends.
        if (!SlotsMainSource.isPlaying)
        {
            SlotsMainSource.clip = SlotsRunningSound;
            SlotsMainSource.Play();
        }
    }
    /// <summary>
    /// RewardType 0 plays all three bursts plus confetti. 1, 2 and 3 each skip one burst and the
    /// confetti. The pitch climbs 0.7, 0.8, 0.9 and is then reset to 1.
    /// </summary>
    IEnumerator ShowJackPot(int WhichReward, int RewardType)//0 for gold, 1 for gems 
    {
        yield return new WaitForSeconds(0.6f);
        MaterialForParticle.mainTexture = TexturesForParticle[WhichReward];
        SlotsFXSource.clip = CoinCollectSound;
        SlotsFXSource.pitch = 0.7f;
        if (RewardType != 2)
        {
            SlotsFXSource.Play();
            AllParticles[0].Play();
        }

        if (RewardType != 3)
        {
            yield return new WaitForSeconds(0.7f);
            SlotsFXSource.pitch += 0.1f;
            SlotsFXSource.Play();
            AllParticles[1].Play();
        }

        if (RewardType != 1)
        {
            yield return new WaitForSeconds(0.7f);
            SlotsFXSource.pitch += 0.1f;
            SlotsFXSource.Play();
            AllParticles[2].Play();
        }
        yield return new WaitForSeconds(0.8f);
        SlotsFXSource.pitch = 1f;
        if (RewardType == 0)
        {
            SlotsFXSource.clip = ConfettySound;
            SlotsFXSource.Play();
            AllParticles[3].Play();
            AllParticles[4].Play();
        }
        StartCoroutine(WaitToEnableAgain(1f));
    }
    public void PauseSlots(bool SetTo)
    {
        foreach (Transform TR in ParentsForSlots)
        {
            TR.GetComponent<ItemParentScript>().PauseSlots(SetTo);
        }
        // The reel loop is only touched while a spin is running, so unpausing an idle machine
        // stays silent.
        if (IsSlotRunning)
        {
            if (SetTo)
            {
                SlotsMainSource.Stop();
            }
            else
            {
                SlotsMainSource.Play();
            }
        }
    }
}
