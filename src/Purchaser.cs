/*
 * Connects the game to Unity IAP. It registers six consumable currency packs and two
 * non-consumable unlocks, starts store initialization, and gives each product a Buy method that
 * Shop forwards to. The store controller and extension provider are static and set only in the
 * OnInitialized callback, so they outlive this component, and a later instance skips setup.
 * ProcessPurchase grants the reward that matches the product id and returns Complete for every id.
 * Instance points at whichever Purchaser woke most recently.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    public static Purchaser Instance { get; set; }

    /// <summary>
    /// Each id is both registered with the builder and compared in ProcessPurchase, so one edit
    /// changes both uses.
    /// </summary>
    public static string ITEM_COINS_2000 = "2000coins";
    public static string ITEM_COINS_5500 = "5500coins";
    public static string ITEM_COINS_15000 = "15000coins";
    public static string ITEM_DIAMONDS_10 = "10diamonds";
    public static string ITEM_DIAMONDS_25 = "25diamonds";
    public static string ITEM_DIAMONDS_50 = "50diamonds";
    public static string ITEM_PE = "purchaseeverything";
    public static string ITEM_NA = "noads";


    private static IStoreController m_StoreController;    
    private static IExtensionProvider m_StoreExtensionProvider; 

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // A non-null static controller means an earlier instance already finished initializing.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        // StandardPurchasingModule selects the store for the current platform.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(ITEM_COINS_2000, ProductType.Consumable);
        builder.AddProduct(ITEM_COINS_5500, ProductType.Consumable);
        builder.AddProduct(ITEM_COINS_15000, ProductType.Consumable);
        builder.AddProduct(ITEM_DIAMONDS_10, ProductType.Consumable);
        builder.AddProduct(ITEM_DIAMONDS_25, ProductType.Consumable);
        builder.AddProduct(ITEM_DIAMONDS_50, ProductType.Consumable);
        builder.AddProduct(ITEM_PE, ProductType.NonConsumable);
        builder.AddProduct(ITEM_NA, ProductType.NonConsumable);

        // Initialization is asynchronous: the outcome arrives at OnInitialized or
        // OnInitializeFailed. Until then IsInitialized is false and every Buy call only logs.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy2000Coins()
    {
        BuyProductID(ITEM_COINS_2000);
    }

    public void Buy5500Coins()
    {
        BuyProductID(ITEM_COINS_5500);
    }

    public void Buy15000Coins()
    {
        BuyProductID(ITEM_COINS_15000);
    }

    public void Buy10Diamonds()
    {
        BuyProductID(ITEM_DIAMONDS_10);
    }

    public void Buy25Diamonds()
    {
        BuyProductID(ITEM_DIAMONDS_25);
    }

    public void Buy50Diamonds()
    {
        BuyProductID(ITEM_DIAMONDS_50);
    }

    public void BuyPE()
    {
        BuyProductID(ITEM_PE);
    }

    public void BuyNA()
    {
        BuyProductID(ITEM_NA);
    }

    /// <summary>
    /// Looks up the product and starts a purchase only if the store is ready and the product is
    /// available. The result arrives later through ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Each currency pack adds its amount, saves through DataController and plays sound 2 through
    /// MenuController. The two unlocks hand off to Shop instead.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, ITEM_COINS_2000, StringComparison.Ordinal))
        {
            DataController.instance.coins += 2000;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_COINS_5500, StringComparison.Ordinal))
        {
            DataController.instance.coins += 5500;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_COINS_15000, StringComparison.Ordinal))
        {
            DataController.instance.coins += 15000;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_DIAMONDS_10, StringComparison.Ordinal))
        {
            DataController.instance.diamonds += 10;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_DIAMONDS_25, StringComparison.Ordinal))
        {
            DataController.instance.diamonds += 25;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_DIAMONDS_50, StringComparison.Ordinal))
        {
            DataController.instance.diamonds += 50;
            DataController.instance.SaveData();
            MenuController.instance.PlayChaChin(2);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_PE, StringComparison.Ordinal))
        {
            Debug.Log("PE");
            // Depends on Shop.instance having been set by a Shop's Awake.
            Shop.instance.PurchaseEverything();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, ITEM_NA, StringComparison.Ordinal))
        {
            Debug.Log("NA");
            Shop.instance.NoAds();
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete tells Unity IAP the purchase is finished and should not be delivered again;
        // unrecognized ids are completed too.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
