using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Collections;


/// <summary>
/// One offer slot. Every path through AddData has to end in SpecialOffersScript.NextItem, directly
/// or through OpenItem, or the offer loader stops at this slot.
/// </summary>
public class SpecialOfferItem : MonoBehaviour
{
    public Text TimeRemainingText;
    public Text CostText;
    public Text CoinHalfText;
    public Text CoinText;
    public Text GemHalfText;
    public Text GemText;
    public int CoinReward;
    public int GemReward;
    public Sprite TempSprite;
    private string StringId;

    [HideInInspector]
    public double TimeRemaining;
    float CostFloat;
    public int ProductID;
    private Dictionary<string, Sprite> SpriteDictionary;

    private void Awake()
    {
        SpriteDictionary = new Dictionary<string, Sprite>();
    }
    void OnEnable()
    {
    }
    public void AddData(Dictionary<string, object> DataDic, int WhichProduct)
    {
        StringId = DataDic["_id"].ToString();
        // The child index doubles as the purchase product id and as the index into AllOffersTime.
        ProductID = WhichProduct;
        SpecialOffersScript._inst.AllOffersTime[ProductID] = double.Parse(DataDic["remainingTime"].ToString());
        CostFloat = float.Parse(DataDic["price"].ToString());
        if (SpecialOffersScript._inst.goldPrize.Count != DataDic.Count)
        {
            CoinReward = System.Convert.ToInt32(DataDic["coins"]);
            GemReward = System.Convert.ToInt32(DataDic["gems"]);
            if (CoinReward != 0)
            {
                // Shows half and full amounts with integer division, e.g. 1000 gives 500 and 1000,
                // and 5 gives 2.
                CoinHalfText.text = (CoinReward / 2).ToString();
                CoinText.text = (CoinReward).ToString();
            }
            if (GemReward != 0)
            {
                GemHalfText.text = (GemReward / 2).ToString();
                GemText.text = (GemReward).ToString();
            }
        }

        SpecialOffersScript._inst.goldPrize.Add(CoinReward);
        SpecialOffersScript._inst.gemPrize.Add(GemReward);

        // An expired offer keeps its first two children hidden and hands straight over to the next
        // slot.
        if (SpecialOffersScript._inst.AllOffersTime[ProductID] > 0)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(true);
            if (TempSprite != null)
            {
                GetComponent<Image>().sprite = TempSprite;
                OpenItem();
            }
            else
            {
                // Images are cached by offer _id, so a repeat offer needs no new download.
                if (SpriteDictionary.ContainsKey(StringId))
                {
                    GetComponent<Image>().sprite = SpriteDictionary[StringId];
                    OpenItem();
                }
                else
                {
                    StartCoroutine(GetImage(APILinks.ImagePrefix + DataDic["imageUrl"]));
                }
            }
        }
        else
        {
            SpecialOffersScript._inst.NextItem();
        }
    }
    IEnumerator GetImage(string ImageURL)
    {
        WWW www = new WWW(ImageURL);
        yield return www;
        Texture2D tempTex = www.texture;
        // A zero pivot puts the sprite's origin at its bottom-left corner.
        GetComponent<Image>().sprite = Sprite.Create(tempTex, new Rect(0, 0, tempTex.width, tempTex.height), Vector2.zero);

        SpriteDictionary.Add(StringId, GetComponent<Image>().sprite);
        OpenItem();
    }
    public void OpenItem()
    {
        SpecialOffersScript._inst.NextItem();
    }
    public void BuyObject()
    {
        Purchaser._Inst.BuySpecialProduct(ProductID);
    }
    private void OnDisable()
    {

    }
    /// <summary>
    /// Formats seconds as days, then zero-padded hours, minutes and seconds, e.g. 93784 becomes "1d
    /// 02h 03m 04s". Zero or negative shows "Coming Soon".
    /// </summary>
    public void SetTime(double RemainigTime)
    {
        string TempString = string.Empty;
        if (RemainigTime > 0)
        {
            double tempTime = RemainigTime;
            int TempInt = (int)tempTime / (60 * 60 * 24);
            TempString += TempInt + "d ";
            tempTime -= (60 * 60 * 24) * TempInt;

            TempInt = (int)tempTime / (60 * 60);
            if (TempInt < 10)
            {
                TempString += "0" + TempInt + "h ";
            }
            else
            {
                TempString += TempInt + "h ";
            }
            tempTime -= (60 * 60) * TempInt;
            TempInt = (int)tempTime / 60;

            if (TempInt < 10)
            {
                TempString += "0" + TempInt + "m ";
            }
            else
            {
                TempString += TempInt + "m ";
            }
            TempInt = (int)tempTime % 60;

            if (TempInt < 10)
            {
                TempString += "0" + TempInt + "s";
            }
            else
            {
                TempString += TempInt + "s";
            }
        }
        else
        {
            TempString = "Coming Soon";
        }
        TimeRemainingText.text = TempString;
    }
}

/// <summary>
/// Loads server offers into the existing slots one at a time and counts down their timers every
/// frame.
/// </summary>
public class SpecialOffersScript : MonoBehaviour
{
    public static SpecialOffersScript _inst;
    public Transform ItemParent;
    bool ContinueIt;
    public double[] AllOffersTime = new double[3];
    public List<object> AllObjects = new List<object>();
    public List<int> goldPrize = new List<int>();
    public List<int> gemPrize = new List<int>();
    int ChildCount;
    void Awake()
    {
        _inst = this;
        // Cleared on every launch, so the panel opens automatically at most once per session.
        PlayerPrefs.SetInt("offersOffered", 0);
    }
    // Use this for initialization
    void Start()
    {
        ContinueIt = false;
        // Only the copy under the current DynamicUIScript instance fetches offers.
        if (DynamicUIScript.instance == transform.parent.GetComponentInParent<DynamicUIScript>())
        {
            APIClass._Inst.FetchSpecialOffers();
        }
    }
    IEnumerator Showoffers(float wait = 0)
    {
        yield return new WaitForSeconds(wait);
        if (PlayerPrefs.GetInt("offersOffered") == 0)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            PlayerPrefs.SetInt("offersOffered", 1);
        }
    }
    public void ShowOffersPanel(float wait = 0)
    {
        StartCoroutine(Showoffers(wait));
    }
    public void AddData(List<object> Datalist)
    {
        ChildCount = 0;
        AllObjects = Datalist;
        // True so the first slot starts without waiting.
        ContinueIt = true;

        StartCoroutine(WaitForAddData());
    }
    IEnumerator WaitForAddData()
    {
        foreach (var VARIABLE in AllObjects)
        {

            yield return new WaitUntil(WaitBool);
            // Blocks the next slot until the current one calls NextItem. Offers beyond the number
            // of slots are dropped.
            ContinueIt = false;
            if (ChildCount < ItemParent.childCount)
            {
                ItemParent.GetChild(ChildCount).GetComponent<SpecialOfferItem>().AddData((VARIABLE as Dictionary<string, object>), ChildCount++);


            }
        }

        for (int i = ChildCount; i < ItemParent.childCount; i++)
        {
            yield return new WaitUntil(WaitBool);
            ItemParent.GetChild(i).GetComponent<SpecialOfferItem>().OpenItem();
        }
        ContinueIt = false;

    }
    public void NextItem()
    {
        ContinueIt = true;
    }


    void OnDisable()
    {
        _inst = null;
    }
    public int CoinFor(int Which)
    {
        return ItemParent.GetChild(Which).GetComponent<SpecialOfferItem>().CoinReward;
    }
    public int GemsFor(int Which)
    {
        return ItemParent.GetChild(Which).GetComponent<SpecialOfferItem>().GemReward;
    }
    bool WaitBool()
    {
        return ContinueIt;
    }
    // Update is called once per frame
    void Update()
    {
        // Assumes at least three slots. The timers tick in frame time, including before any data
        // arrives.
        for (int i = 0; i < 3; i++)
        {
            AllOffersTime[i] -= Time.deltaTime;

            ItemParent.GetChild(i).GetComponent<SpecialOfferItem>().SetTime(AllOffersTime[i]);
        }
    }

    void OnApplicationPause(bool pause)
    {
    }
}
