using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

/// <summary>
/// Sets up Unity IAP with five consumable ball packs. When a purchase is processed, the balls are
/// credited to the static Buy_Ball_Text.total_Ball and saved.
/// </summary>
public class In_App_Pun : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These are static so the connection outlives this component and scene changes. A later
    /// instance's Start sees the controller already set and skips initializing again.
    /// </summary>
    private static IStoreController m_StoreController;     // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    //=====<PRODUCT_ID>

    public static string goi_Mua_Them_3000_Ball = "ball_3000";
    /// <summary>
    /// ProcessPurchase compares against these ids ordinally, so case and spelling must match the
    /// store's product ids exactly.
    /// </summary>
    public static string goi_Mua_Them_5500_Ball = "ball_5500";
    public static string goi_Mua_Them_13000_Ball = "ball_13000";
    public static string goi_Mua_Them_30000_Ball = "ball_30000";
    public static string goi_Mua_Them_85000_Ball = "ball_85000";

    //=====</PRODUCT_ID>
    // Use this for initialization
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    //<Init In-App Purchasing>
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

        //========<ADD_PRODUCT>
        //<GOI_MUA_IAP>

        builder.AddProduct(goi_Mua_Them_3000_Ball, ProductType.Consumable);
        // Consumable lets each pack be bought any number of times. Only ids added here can come
        // back through ProcessPurchase.
        builder.AddProduct(goi_Mua_Them_5500_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_13000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_30000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_85000_Ball, ProductType.Consumable);

        //</GOI_MUA_IAP>
        //========<ADD_PRODUCT>

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in IAPListener.OnInitialized or 
        // IAPListener.OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }
    //</Init In-App Purchasing>

    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //<Buy by given specific purchasable product identifier><BuyProductID>

    //=====<PUBLIC_FOR_BUTTON>
    public void Buy_3000_Ball()
	{
        BuyProductID(goi_Mua_Them_3000_Ball);
	}

    public void Buy_5500_Ball()
    {
        BuyProductID(goi_Mua_Them_5500_Ball);
    }

    public void Buy_13000_Ball()
    {
        BuyProductID(goi_Mua_Them_13000_Ball);
    }

    public void Buy_30000_Ball()
    {
        BuyProductID(goi_Mua_Them_30000_Ball);
    }

    public void Buy_85000_Ball()
    {
        BuyProductID(goi_Mua_Them_85000_Ball);
    }
    //=====</PUBLIC_FOR_BUTTON>

    void BuyProductID(string productId)
    {
        // A press before OnInitialized has arrived is only logged. It is not queued or retried, so
        // the player must press again.
        if (IsInitialized())
        {
            // Look up the Product reference with the general product identifier and the Purchasing system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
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
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    //</BuyProductID>

    //=====<ON_METHOD>

    //<OnInitialized, called once IAP is initialized>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Both references are set together here. IsInitialized requires both, so purchases stay
        // blocked until this callback runs.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// The references stay null on failure, so the next instance to run Start will call
    /// InitializePurchasing again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        //<Purchasing set-up has not succeeded>
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    //<ProcessPurchase>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
        //========<SUCCESS_BUY>
        if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_3000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            // The balance is static, so the credit applies even when no Buy_Ball_Text is in the
            // scene. It is saved at once so the grant survives an exit before anything else saves.
            Buy_Ball_Text.total_Ball += 3000;
            PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_5500_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            Buy_Ball_Text.total_Ball += 5500;
            PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_13000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            Buy_Ball_Text.total_Ball += 13000;
            PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_30000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            Buy_Ball_Text.total_Ball += 30000;
            PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_85000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            Buy_Ball_Text.total_Ball += 85000;
            PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
            PlayerPrefs.Save();
        }
        //========<SUCCESS_BUY>
        else
        {
            Debug.Log(string.Format("Bought: FAIL: '{0}'", args.purchasedProduct.definition.id));
        }

		// Complete tells the store the purchase is consumed and need not be redelivered. Unknown
		// ids also reach this line, after only being logged.
		return PurchaseProcessingResult.Complete;
    }
    //</ProcessPurchase>

    //<OnPurchaseFailed>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // This logs the store-specific id, not the general id the rest of this class uses.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
    //</OnPurchaseFailed>

    //=====<SHOP>
    public void Shop_Game()
    {
        SceneManager.LoadScene("Shop");
    }

    //=====</SHOP>

    //=====</ON_METHOD>

}
