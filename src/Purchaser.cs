using System;
using UnityEngine;
using UnityEngine.Purchasing; // Required
using UnityEngine.UI;

/** @brief Sets up the IAP store with its consumable products and handles purchases and restoring them.
 *         Consumables are things you can purchase multiple times.
 */
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These are static so every Purchaser instance shares one controller, and Start skips
    /// re-initializing once any instance has connected. Both are assigned together in
    /// OnInitialized.
    /// </summary>
    private static IStoreController m_StoreController; // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // Product identifiers for all products capable of being purchased: 
    // "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
    // counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers 
    // also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

    // General product identifiers for the consumable products.
    // Use these handles in the code to reference which product to purchase. Also use these values 
    // when defining the Product Identifiers on the store.
    public static string kProductIDCar1Consumable = "pack6_coins";

    // Declare the names for each store
    private static string kProductNameCar1Consumable = "pack6_coins";

    /// <summary>
    /// Each general id is identical to its store name. Changing one without the other changes what
    /// the store is asked for, and what ProcessPurchase matches.
    /// </summary>
    public static string kProductIDCar2Consumable = "pack5_coins";
    private static string kProductNameCar2Consumable = "pack5_coins";

    public static string kProductIDCar3Consumable = "pack4_coins";
    private static string kProductNameCar3Consumable = "pack4_coins";

    public static string kProductIDCar4Consumable = "pack3_coins";
    private static string kProductNameCar4Consumable = "pack3_coins";

    public static string kProductIDCar5Consumable = "pack2_coins";
    private static string kProductNameCar5Consumable = "pack2_coins";

    public static string kProductIDCar6Consumable = "pack1_coins";
    private static string kProductNameCar6Consumable = "pack1_coins";

    public static string kProductIDCar7Consumable = "special_offer";
    private static string kProductNameCar7Consumable = "special_offer";

    public static string kProductIDCar8Consumable = "unlock_allcars";
    private static string kProductNameCar8Consumable = "unlock_allcars";

    public static string kProductIDCar9Consumable = "unlock_alllevels_rookie";
    private static string kProductNameCar9Consumable = "unlock_alllevels_rookie";

    public static string kProductIDCar10Consumable = "unlock_alllevels_professional";
    private static string kProductNameCar10Consumable = "unlock_alllevels_professional";

    public static string kProductIDCar11Consumable = "unlock_professional_mode";
    private static string kProductNameCar11Consumable = "unlock_professional_mode";

    public static string kProductIDCar12Consumable = "remove_ads";
    private static string kProductNameCar12Consumable = "remove_ads";

    public static string kProductIDCar13Consumable = "fullgame_removeads";
    private static string kProductNameCar13Consumable = "fullgame_removeads";

    public static string kProductIDCar14Consumable = "unlockallmodeleves";
    private static string kProductNameCar14Consumable = "unlockallmodeleves";
   


    /// <summary>
    /// A scratch value only. The lasting total is kept in the "Tcoins" PlayerPrefs key.
    /// </summary>
    int totalCash;

    /// <summary>
    /// This is hidden after a successful restore on Apple platforms and may be left unassigned.
    /// </summary>
    public GameObject restoreBtnObj;
    /// <summary>
    /// These are hidden after pack6_coins or remove_ads is delivered. Null entries are allowed.
    /// </summary>
    public GameObject[] toHideMenuObj;
    public GameObject toShowMenu;

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
             InitializePurchasing();
        }
    }

    /// <summary>
    /// Can be called repeatedly. It returns at once when already connected, so it can serve as a
    /// retry after OnInitializeFailed. Each product's Google Play id comes from its kProductName
    /// field, and the dashboard must define that same value.
    /// </summary>
    public void InitializePurchasing() 
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.

        builder.AddProduct(kProductIDCar1Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar1Consumable, GooglePlay.Name }});
        // Every product, the unlocks included, is declared Consumable, so the store allows it to
        // be bought more than once.
        builder.AddProduct(kProductIDCar2Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar2Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar3Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar3Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar4Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar4Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar5Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar5Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar6Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar6Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar7Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar7Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar8Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar8Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar9Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar9Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar10Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar10Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar11Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar11Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar12Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar12Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar13Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar13Consumable, GooglePlay.Name }});
        builder.AddProduct(kProductIDCar14Consumable, ProductType.Consumable, new IDs(){{ kProductNameCar14Consumable, GooglePlay.Name }});



        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Both references are set in OnInitialized and nowhere else. Until that callback arrives,
    /// buying and restoring only log.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    //Here in Button Event
    public void BuyConsumable()
    {
    }


    public void BuyNonConsumable()
    {
    }


    public void BuySubscription()
    {
    }

    public void RemoveAds()
    {

    }
    /// <summary>
    /// These are UI button handlers. Each one passes a general id, and the result arrives later in
    /// ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    public void BuyCarPack1()
    {
        BuyProductID(kProductIDCar1Consumable);
    }
    public void BuyCarPack2()
    {
        BuyProductID(kProductIDCar2Consumable);
    }
    public void BuyICarPack3()
    {
        BuyProductID(kProductIDCar3Consumable);
    }
    public void BuyICarPack4()
    {
        BuyProductID(kProductIDCar4Consumable);
    }
    public void BuyICarPack5()
    {
        BuyProductID(kProductIDCar5Consumable);
    }
    public void BuyICarPack6()
    {
        BuyProductID(kProductIDCar6Consumable);
    }
    public void BuySpacialOffer7()
    {
        BuyProductID(kProductIDCar7Consumable);
    }
    public void BuyUnlockAllCars8()
    {
        BuyProductID(kProductIDCar8Consumable);
    }
    public void BuyUnlockAllLevelsRookie9()
    {
        BuyProductID(kProductIDCar9Consumable);
    }
    public void BuyUnlockAllLevelsProfessional10()
    {
        BuyProductID(kProductIDCar10Consumable);
    }
    public void BuyUnlockAllProfessionMode11()
    {
        BuyProductID(kProductIDCar11Consumable);
    }
    public void BuyRemoveAds12()
    {
        BuyProductID(kProductIDCar12Consumable);
    }

    public void BuyUnlockFullGame13()
    {
        BuyProductID(kProductIDCar13Consumable);
    }

    public void BuyUnlockAllModeLevels14()
    {
        // This buys one of two existing products rather than its own.
        // NextLevelSR.isComunnitySelected wins if both flags are set. If neither is set, nothing
        // is bought and nothing is logged.
        if (NextLevelSR.isComunnitySelected)
            BuyProductID(kProductIDCar9Consumable);
        else if (NextLevelSR.isSuperMarketSelected)
            BuyProductID(kProductIDCar10Consumable);


    }
    /// <summary>
    /// productId must be one of the general ids registered in InitializePurchasing. Any other id
    /// makes WithID return null and only logs.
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
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            // Nothing is retried automatically. The caller has to invoke this again once
            // initialization has finished.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                if (result && restoreBtnObj != null)
                    restoreBtnObj.SetActive(false);
                // The button is hidden only when the store reports success, so it stays available
                // for another attempt after a false result. The check on restoreBtnObj lets the
                // scene run without a button.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// The static references stay null, so later buy and restore calls only log until
    /// InitializePurchasing is called again and succeeds.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Every branch, including the unknown-product one, returns Complete, so the store treats the
    /// purchase as delivered and will not replay it at the next launch. Whatever a branch grants
    /// must therefore already be written to PlayerPrefs before this return. Ids are compared
    /// ordinally, so they are case-sensitive.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar1Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // PlayerPrefs.GetInt returns 0 for a missing key, so a first purchase starts from
            // zero. For example, 250 stored coins become 1000250 here.
            totalCash = (PlayerPrefs.GetInt("Tcoins") + 1000000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            // The coin packs and remove_ads set isPurchased. special_offer and fullgame_removeads
            // do not.
            PlayerPrefs.SetInt("isPurchased", 1);
            if (toShowMenu != null)
                toShowMenu.SetActive(true);
            // Inspector slots left empty are skipped. Only this branch and the remove_ads branch
            // switch the menus.
            for (int i = 0; i < toHideMenuObj.Length; i++)
            {
                if (toHideMenuObj[i] != null)
                    toHideMenuObj[i].SetActive(false);
            }
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar2Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            totalCash = (PlayerPrefs.GetInt("Tcoins") + 500000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("isPurchased", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar3Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            totalCash = (PlayerPrefs.GetInt("Tcoins") + 100000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("isPurchased", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar4Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            totalCash = (PlayerPrefs.GetInt("Tcoins") + 50000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("isPurchased", 1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar5Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            totalCash = (PlayerPrefs.GetInt("Tcoins") + 10000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("isPurchased", 1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar6Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            totalCash = (PlayerPrefs.GetInt("Tcoins") + 1000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("isPurchased", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar7Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            totalCash = (PlayerPrefs.GetInt("Tcoins") + 5000);
            PlayerPrefs.SetInt("Tcoins", totalCash);
            // special_offer grants coins and sets NoAds, but it neither sets isPurchased nor
            // switches the menus as remove_ads does.
            PlayerPrefs.SetInt("NoAds", 1);
            PlayerPrefs.SetInt("Bike5", 1);
            PlayerPrefs.SetInt("Spacial", 1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar8Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // The keys Bike0 through Bike16 make 17 flags. Whatever reads them must use these
            // exact names.
            PlayerPrefs.SetInt("Bike0", 1);
            PlayerPrefs.SetInt("Bike1", 1);
            PlayerPrefs.SetInt("Bike2", 1);
            PlayerPrefs.SetInt("Bike3", 1);
            PlayerPrefs.SetInt("Bike4", 1);
            PlayerPrefs.SetInt("Bike5", 1);
            PlayerPrefs.SetInt("Bike6", 1);
            PlayerPrefs.SetInt("Bike7", 1);
            PlayerPrefs.SetInt("Bike8", 1);
            PlayerPrefs.SetInt("Bike9", 1);
            PlayerPrefs.SetInt("Bike10", 1);
            PlayerPrefs.SetInt("Bike11", 1);
            PlayerPrefs.SetInt("Bike12", 1);
            PlayerPrefs.SetInt("Bike13", 1);
            PlayerPrefs.SetInt("Bike14", 1);
            PlayerPrefs.SetInt("Bike15", 1);
            PlayerPrefs.SetInt("Bike16", 1);
            PlayerPrefs.SetInt("UnlockAll", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar9Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // These are absolute writes, not raised from the stored value, so a later purchase
            // overwrites what an earlier one set. LevelNum is written with 20 by several products.
            PlayerPrefs.SetInt("LevelNum", 20);
            PlayerPrefs.SetInt("LevNo", 15);
            PlayerPrefs.SetInt("UnlockAllLevelsRookie", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar10Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("LevelNum", 20);
            PlayerPrefs.SetInt("SuperLevNo", 45);
            PlayerPrefs.SetInt("UnlockAllLevelsProf", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar11Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("LevelNum", 20);
            PlayerPrefs.SetInt("LevelID", 19);

            PlayerPrefs.SetInt("UnlockProfMode", 1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar12Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("isPurchased", 1);
            PlayerPrefs.SetInt("NoAds", 1);
            if (toShowMenu != null)
                toShowMenu.SetActive(true);
            for (int i = 0; i < toHideMenuObj.Length; i++)
            {
                if (toHideMenuObj[i] != null)
                    toHideMenuObj[i].SetActive(false);
            }
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar13Consumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // This writes the flags of unlock_allcars, the level and mode products and NoAds. It
            // adds no coins, does not set isPurchased and does not switch the menus.
            PlayerPrefs.SetInt("Bike0", 1);
            PlayerPrefs.SetInt("Bike1", 1);
            PlayerPrefs.SetInt("Bike2", 1);
            PlayerPrefs.SetInt("Bike3", 1);
            PlayerPrefs.SetInt("Bike4", 1);
            PlayerPrefs.SetInt("Bike5", 1);
            PlayerPrefs.SetInt("Bike6", 1);
            PlayerPrefs.SetInt("Bike7", 1);
            PlayerPrefs.SetInt("Bike8", 1);
            PlayerPrefs.SetInt("Bike9", 1);
            PlayerPrefs.SetInt("Bike10", 1);
            PlayerPrefs.SetInt("Bike11", 1);
            PlayerPrefs.SetInt("Bike12", 1);
            PlayerPrefs.SetInt("Bike13", 1);
            PlayerPrefs.SetInt("Bike14", 1);
            PlayerPrefs.SetInt("Bike15", 1);
            PlayerPrefs.SetInt("Bike16", 1);
            PlayerPrefs.SetInt("UnlockAll", 1);

            PlayerPrefs.SetInt("LevelNum", 20);
            PlayerPrefs.SetInt("LevelID", 19);

            PlayerPrefs.SetInt("UnlockAllLevels", 1);
            PlayerPrefs.SetInt("NoAds", 1);
            
            PlayerPrefs.SetInt("Spacial", 1);
            PlayerPrefs.SetInt("LevNo", 15);
            PlayerPrefs.SetInt("UnlockAllLevelsRookie", 1);
            PlayerPrefs.SetInt("SuperLevNo", 25);
            
            PlayerPrefs.SetInt("UnlockAllLevelsProf", 1);
            PlayerPrefs.SetInt("UnlockProfMode", 1);
            PlayerPrefs.SetInt("FullUnlock", 1);
        }

        // Or ... an unknown product has been purchased by this user.
        else 
        {
            // kProductIDCar14Consumable is registered with the store but has no branch above, so a
            // purchase of it is logged here and still reported as Complete.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch.
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// This logs the store-specific id rather than the general one. Nothing is granted and no
    /// PlayerPrefs key changes.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
