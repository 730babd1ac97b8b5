/*
 * Sells seventeen consumable store products through Unity IAP: seven gold packs, seven gem packs
 * and three special offers, each picked by its index in a static ID array. Start triggers
 * InitializePurchasing, which registers every ID and waits for the store. OnInitialized then keeps
 * the controller in static fields and fills the price labels and price lists index by index. Buy
 * calls go through BuyProductID and only work once that callback has run. ProcessPurchase matches
 * the bought ID, credits gold or gems in GlobalDataHandler, reports the sale to FaceBookScript,
 * AnalyticsTracker and APIClass, then refreshes the upper menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Gold pack IDs. The index is shared by BuyProductGold, CoinPriceText, goldItemPrice and the
    /// grant chosen in ProcessPurchase, so reordering entries changes which amount each pack
    /// credits.
    /// </summary>
    public static string[] goldProductIDConsumable = {
        "com.buy.product1",
        "com.buy.product2",
        "com.buy.product3",
        "com.buy.product4",
        "com.buy.product5",
        "com.buy.product6",
        "com.buy.product7"

    };

    /// <summary>
    /// Gem pack IDs, indexed like the gold array. OnInitialized walks both arrays with the gold
    /// array's length, so this one needs at least as many entries, and so does GemPriceText.
    /// </summary>
    public static string[] gemProductIDConsumable = {
        "com.buy.product01",
        "com.buy.product02",
        "com.buy.product03",
        "com.buy.product04",
        "com.buy.product05",
        "com.buy.product06",
        "com.buy.product07"

    };

    /// <summary>
    /// Special offer IDs. OnInitialized reads a fixed three of them, and ProcessPurchase takes each
    /// offer's rewards from SpecialOffersScript's goldPrize and gemPrize at the same index.
    /// </summary>
    public static string[]  specialProductIDConsumable={
            "com.buy.specialproduct",
            "com.buy.specialproduct1",
            "com.buy.specialproduct2"

    };

    /// <summary>
    /// Set in Start after initialization has been started, so it stays null until some instance has
    /// run Start.
    /// </summary>
    public static Purchaser _Inst = null;
    /// <summary>
    /// Both store references are static and are assigned together only in OnInitialized, so a later
    /// instance sees the store as ready and its Start skips initializing again.
    /// </summary>
    private static IStoreController m_StoreController;          
    private static IExtensionProvider m_StoreExtensionProvider; 


    /// <summary>
    /// Label arrays assigned in the scene. Besides showing prices, the text of CoinPriceText,
    /// GemPriceText and SPCLOfferPrice is what ProcessPurchase reports as the price string to
    /// analytics and APIClass. They need seven, seven and three entries to match the loops in
    /// OnInitialized.
    /// </summary>
    public Text[] CoinHeadText;
    public Text[] CoinPriceText;
    public Text[] GemHeadText;
    public Text[] GemPriceText;
    public Text[] SPCLOfferPrice;


    /// <summary>
    /// Overwritten on each gold iteration in OnInitialized, so it ends holding the currency code of
    /// the last gold product. That code is reported with every purchase, gem and special ones
    /// included.
    /// </summary>
    private string ISOCode = string.Empty;
    /// <summary>
    /// Numeric prices are appended in OnInitialized in product order, so element i belongs to
    /// product i of the matching ID array. Nothing clears these lists, so that alignment holds only
    /// while OnInitialized runs once for this instance.
    /// </summary>
    private List<float> goldItemPrice = new List<float>();
    private List<float> GemItemPrice = new List<float>();
    private List<float> SpclItemPrice = new List<float>();

    /// <summary>
    /// Scratch value reused while parsing each price in OnInitialized.
    /// </summary>
    private float price;

    private static Action<bool> ys;

    /// <summary>
    /// Initialization is skipped when the static controller already exists, for example when
    /// another instance has already completed it.
    /// </summary>
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
        _Inst = this;
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
       
    }

    /// <summary>
    /// Registers every ID of the three arrays as a consumable and hands this object to
    /// UnityPurchasing as the listener. The call returns at once, and the outcome arrives later in
    /// OnInitialized or OnInitializeFailed.
    /// </summary>
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Each ID is registered by an explicit index, so an entry added to an array is not sold
        // until a matching AddProduct line is added.
        builder.AddProduct(goldProductIDConsumable[0], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[1], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[2], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[3], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[4], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[5], ProductType.Consumable);
        builder.AddProduct(goldProductIDConsumable[6], ProductType.Consumable);


        builder.AddProduct(gemProductIDConsumable[0], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[1], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[2], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[3], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[4], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[5], ProductType.Consumable);
        builder.AddProduct(gemProductIDConsumable[6], ProductType.Consumable);

        builder.AddProduct(specialProductIDConsumable[0], ProductType.Consumable);
        builder.AddProduct(specialProductIDConsumable[1], ProductType.Consumable);
        builder.AddProduct(specialProductIDConsumable[2], ProductType.Consumable);
       

        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// True only after OnInitialized has stored both references. It stays false while
    /// initialization is pending or after it has failed.
    /// </summary>
    private bool IsInitialized()
    {
        return (m_StoreController != null && m_StoreExtensionProvider != null);
    }

    /// <summary>
    /// prodId indexes the gold array directly. For example, BuyProductGold(2) buys the third gold
    /// pack, which ProcessPurchase credits with 16000 gold. An index outside 0 to 6 throws before
    /// the store is contacted.
    /// </summary>
    public void BuyProductGold(int prodId)
    {
        BuyProductID(goldProductIDConsumable[prodId]);
      
    }

    /// <summary>
    /// Works like BuyProductGold for gem packs; BuyProductGem(0) leads to 10 gems being credited.
    /// </summary>
    public void BuyProductGem(int prodId)
    {
        BuyProductID(gemProductIDConsumable[prodId]);
    }

    /// <summary>
    /// Valid indices are 0 to 2, and the reward comes from SpecialOffersScript at the same index.
    /// </summary>
    public void BuySpecialProduct(int prodId)
    {
        BuyProductID(specialProductIDConsumable[prodId]);
    }

    /// <summary>
    /// Looks the ID up in the store's product collection and starts a purchase only when the
    /// product exists and is available. Every failure path just logs, with nothing returned to the
    /// caller, and a successful purchase arrives later in ProcessPurchase.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initialiization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    /// <summary>
    /// Restoring is only attempted on iOS and macOS players, through the Apple extension. The
    /// callback only logs the result flag, and any restored transactions are delivered to
    /// ProcessPurchase like new purchases.
    /// </summary>
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    // --- IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

        // One loop fills gold and gem data at the same index i. Each price is turned from the
        // metadata decimal into a float by ToString and then float.Parse, both using the current
        // culture. For example, 4.99 becomes "4.99" and then 4.99f before it is appended to the
        // price list.
        for (int i = 0; i < Purchaser.goldProductIDConsumable.Length; i++)
        {
            CoinPriceText[i].text = m_StoreController.products.WithID(goldProductIDConsumable[i]).metadata.localizedPriceString.ToString();
            ISOCode = m_StoreController.products.WithID(goldProductIDConsumable[i]).metadata.isoCurrencyCode.ToString();
            price = float.Parse(m_StoreController.products.WithID(goldProductIDConsumable[i]).metadata.localizedPrice.ToString());
            goldItemPrice.Add(price);

            GemPriceText[i].text = m_StoreController.products.WithID(gemProductIDConsumable[i]).metadata.localizedPriceString.ToString();
            price = float.Parse(m_StoreController.products.WithID(gemProductIDConsumable[i]).metadata.localizedPrice.ToString());
            GemItemPrice.Add(price);
        }

        // The fixed count of three matches the special offer array and needs three SPCLOfferPrice
        // labels.
        for (int i = 0; i < 3; i++)
        {
            SPCLOfferPrice[i].text = m_StoreController.products.WithID(specialProductIDConsumable[i]).metadata.localizedPriceString.ToString();
            price = float.Parse(m_StoreController.products.WithID(specialProductIDConsumable[i]).metadata.localizedPrice.ToString());
            SpclItemPrice.Add(price);
        }
    }

  
    /// <summary>
    /// Nothing is stored on failure, so IsInitialized stays false and buy and restore calls only
    /// log. A later Start on a new instance tries initializing again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
    }

    /// <summary>
    /// Compares the bought ID ordinally with each known ID in turn. The matching branch credits
    /// currency first, then reports the numeric price and ISOCode to FaceBookScript, the label text
    /// to AnalyticsTracker, and the ID with the label text to APIClass. An ID that matches none
    /// still reaches the menu refresh and is returned as Complete. Returning Complete tells the
    /// store the purchase is finished and will not be delivered again, so the grant must already be
    /// done by then.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        var levelParameters = new Dictionary<string, object>();
        // One dictionary is built per purchase and passed unchanged to FaceBookScript in every
        // branch.
        levelParameters["mygame_packagename"] = "com.cookinggame.foodchef";


        // Or ... a consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[0], StringComparison.Ordinal))
        {
          
            // Gold packs 0 to 4 add 3000, 9000, 16000, 37000 and 100000 gold; pack 6 adds 1000000.
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 3000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[0], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[0].text, ISOCode, goldProductIDConsumable[0]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[0].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[1], StringComparison.Ordinal))
        {
         
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 9000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[1], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[1].text, ISOCode, goldProductIDConsumable[1]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[1].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[2], StringComparison.Ordinal))
        {
           
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 16000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[2], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[2].text, ISOCode, goldProductIDConsumable[2]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[2].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[3], StringComparison.Ordinal))
        {
           
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 37000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[3], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[3].text, ISOCode, goldProductIDConsumable[3]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[3].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[4], StringComparison.Ordinal))
        {
            
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 100000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[4], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[4].text, ISOCode, goldProductIDConsumable[4]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[4].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[5], StringComparison.Ordinal))
        {
         
            // Gold pack 5 is the only gold pack that also credits gems: 100000 gold plus 750 gems.
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 100000);
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 750);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[5], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[5].text, ISOCode, goldProductIDConsumable[5]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[5].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goldProductIDConsumable[6], StringComparison.Ordinal))
        {
          
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 1000000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(goldItemPrice[6], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(CoinPriceText[6].text, ISOCode, goldProductIDConsumable[6]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, CoinPriceText[6].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[0], StringComparison.Ordinal))
        {
           
            // Gem packs 0 to 4 and 6 add 10, 40, 65, 135, 300 and 5000 gems.
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 10);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[0], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[0].text, ISOCode, gemProductIDConsumable[0]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[0].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[1], StringComparison.Ordinal))
        {
            
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 40);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[1], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[1].text, ISOCode, gemProductIDConsumable[1]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[1].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[2], StringComparison.Ordinal))
        {
          
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 65);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[2], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[2].text, ISOCode, gemProductIDConsumable[2]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[2].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[3], StringComparison.Ordinal))
        {
           
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 135);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[3], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[3].text, ISOCode, gemProductIDConsumable[3]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[3].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[4], StringComparison.Ordinal))
        {
           
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 300);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[4], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[4].text, ISOCode, gemProductIDConsumable[4]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[4].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[5], StringComparison.Ordinal))
        {
            
            // Gem pack 5 grants the same 100000 gold and 750 gems as gold pack 5, but its reported
            // price comes from the gem lists.
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 100000);
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 750);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[5], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[5].text, ISOCode, gemProductIDConsumable[5]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[5].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, gemProductIDConsumable[6], StringComparison.Ordinal))
        {
          
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + 5000);
            FaceBookScript.instance.OnInAppPurchaseSuccess(GemItemPrice[6], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(GemPriceText[6].text, ISOCode, gemProductIDConsumable[6]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, GemPriceText[6].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, specialProductIDConsumable[0], StringComparison.Ordinal))
        {
          
            // Special rewards are read from SpecialOffersScript._inst at purchase time. That
            // instance must exist, and whatever its goldPrize and gemPrize hold at that moment is
            // what gets credited.
            GlobalDataHandler.instance.setCurrentGold(SpecialOffersScript._inst.goldPrize[0] + GlobalDataHandler.instance.getCurrentGold());
            GlobalDataHandler.instance.setCurrentGems(SpecialOffersScript._inst.gemPrize[0] + GlobalDataHandler.instance.getCurrentGem());
            FaceBookScript.instance.OnInAppPurchaseSuccess(SpclItemPrice[0], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(SPCLOfferPrice[0].text, ISOCode, specialProductIDConsumable[0]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, SPCLOfferPrice[0].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, specialProductIDConsumable[1], StringComparison.Ordinal))
        {
         
            GlobalDataHandler.instance.setCurrentGold(SpecialOffersScript._inst.goldPrize[1] + GlobalDataHandler.instance.getCurrentGold());
            GlobalDataHandler.instance.setCurrentGems(SpecialOffersScript._inst.gemPrize[1] + GlobalDataHandler.instance.getCurrentGem());
            FaceBookScript.instance.OnInAppPurchaseSuccess(SpclItemPrice[1], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(SPCLOfferPrice[1].text, ISOCode, specialProductIDConsumable[1]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, SPCLOfferPrice[1].text);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, specialProductIDConsumable[2], StringComparison.Ordinal))
        {
           
            GlobalDataHandler.instance.setCurrentGold(SpecialOffersScript._inst.goldPrize[2] + GlobalDataHandler.instance.getCurrentGold());
            GlobalDataHandler.instance.setCurrentGems(SpecialOffersScript._inst.gemPrize[2] + GlobalDataHandler.instance.getCurrentGem());
            FaceBookScript.instance.OnInAppPurchaseSuccess(SpclItemPrice[2], ISOCode, levelParameters);
            AnalyticsTracker.instance.AnalyticsInAppPurchaseCustomEvents(SPCLOfferPrice[2].text, ISOCode, specialProductIDConsumable[2]);
            APIClass._Inst.setInAppPurchase(args.purchasedProduct.definition.id, SPCLOfferPrice[2].text);
        }
        else {
        }

        // Runs after every branch, including the empty one for an unknown ID, so the upper menu
        // shows the new balances.
        DynamicUIScript.instance.updateUpperMenu();
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 

        return PurchaseProcessingResult.Complete;

    }

    /// <summary>
    /// Empty handler: a failed purchase credits nothing and reports nothing. The only trace is the
    /// log written before the purchase started.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
    }
}
