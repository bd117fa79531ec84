/*
 * Registers four consumable products with Unity IAP and receives the store callbacks through
 * IStoreListener. Start initializes purchasing once. The controller and extension provider are
 * kept in static fields shared by every instance. Each Buy method and the per-frame price refresh
 * does nothing until OnInitialized has filled those fields. ProcessPurchase applies a completed
 * purchase by writing PlayerPrefs keys: a money grant, weapon unlock flags, or an ads flag.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class Purchaser : MonoBehaviour, IStoreListener
{

    /// <summary>
    /// These IDs are both registered with the builder and compared in ProcessPurchase, so the two
    /// uses must match the IDs configured in the store.
    /// </summary>
    public static string x10k = "10k";
    public static string x40k = "40k";
    public static string xallgun = "allgun";
    public static string removeads = "removeads";
        

    public Text x10ke;
    public Text x40ke;
    public Text allgune;
    public Text removeadse;


    /// <summary>
    /// Static, so a Purchaser created later finds these already set and skips initialization.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    public static Purchaser Instance { get; set; }

    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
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
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(x10k, ProductType.Consumable);
        builder.AddProduct(x40k, ProductType.Consumable);
        builder.AddProduct(xallgun, ProductType.Consumable);
        builder.AddProduct(removeads, ProductType.Consumable);
        // Initialization is asynchronous; the result arrives later through OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);

    }

    private void Update()
    {
        if (!IsInitialized())
        {
            return;
        }
        // Until initialization completes the labels keep their scene text; afterwards all four are
        // rewritten with localized prices every frame.
        x10ke.text = m_StoreController.products.WithID(x10k).metadata.localizedPriceString;
        x40ke.text = m_StoreController.products.WithID(x40k).metadata.localizedPriceString;
        allgune.text = m_StoreController.products.WithID(xallgun).metadata.localizedPriceString;
        removeadse.text = m_StoreController.products.WithID(removeads).metadata.localizedPriceString;
    }

    private bool IsInitialized()
    {
        // Both fields are assigned together in OnInitialized, so either check alone would give the
        // same answer here.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void Buy10k()
    {
        BuyProductID(x10k);
    }
    public void Buy40k()
    {
        BuyProductID(x40k);
    }
    public void Buyallgun()
    {
        BuyProductID(xallgun);
    }
    public void Buyremoveads()
    {
        BuyProductID(removeads);
    }

    void BuyProductID(string productId)
    {

        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // WithID can yield null for an ID the store does not know, and a known product can
            // still be unavailable.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The outcome is delivered later to ProcessPurchase on success or to
                // OnPurchaseFailed otherwise.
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

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (string.Equals(args.purchasedProduct.definition.id, x10k, StringComparison.Ordinal))
        {
            // For example, a saved Money of 50000 becomes 150000 after this product is bought.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 100000);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, x40k, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 400000);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, xallgun, StringComparison.Ordinal))
        {
            // Sets the keys Satin_alindi0 through Satin_alindi13 to 1.
            for (int i = 0; i < 14; i++)
            {
                PlayerPrefs.SetInt("Satin_alindi" + i, 1);
            }
        }
        else if (string.Equals(args.purchasedProduct.definition.id, removeads, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Reklam", 1);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete tells Unity IAP the purchase is fully handled, so it is not delivered again.
        // This value is also returned for unrecognized IDs.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID rather than the product ID used elsewhere in this class.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
