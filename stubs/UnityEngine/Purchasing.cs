// Stand-in for the game engine's in-app purchasing (Unity IAP). It answers unpaid: products are listed,
// every purchase fails with PurchasingUnavailable and every receipt fails validation, unless a test
// sets StandInBilling.AllowPurchases.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>Stand-in only. Billing switch for tests; off by default and never set by the program.</summary>
    public static partial class StandInBilling
    {
        /// <summary>When true, InitiatePurchase hands the listener a purchased product (ProcessPurchase). Tests only.</summary>
        public static bool AllowPurchases { get; set; }
        /// <summary>Payload put in the receipt of an allowed purchase; null gives "standin:{product id}:{transaction id}".</summary>
        public static string ReceiptPayload { get; set; }
    }

    public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
    public enum FakeStoreUIMode { Default = 0, StandardUser = 1, DeveloperUser = 2 }
    public enum InitializationFailureReason { PurchasingUnavailable = 0, NoProductsAvailable = 1, AppNotKnown = 2 }
    public enum PurchaseProcessingResult { Complete = 0, Pending = 1 }
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable = 0, ExistingPurchasePending = 1, ProductUnavailable = 2, SignatureInvalid = 3,
        UserCancelled = 4, PaymentDeclined = 5, DuplicateTransaction = 6, Unknown = 7,
    }

    public partial interface IPurchasingModule { }
    public partial interface IExtensionProvider { }

    public partial interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public partial interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    public partial class StandardPurchasingModule : IPurchasingModule
    {
        StandardPurchasingModule() { }
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
        public FakeStoreUIMode useFakeStoreUIMode { get; set; }
    }

    public partial class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_products = new List<ProductDefinition>();
        ConfigurationBuilder() { }
        /// <summary>
        /// The modules are ignored and the builder starts empty; in Unity the modules supply the
        /// stores the configuration is used with.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (m_products.All(p => p.id != id)) m_products.Add(new ProductDefinition(id, id, type));
            return this;
        }
    }

    public partial class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
    }

    public partial class ProductMetadata
    {
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString; localizedTitle = title; localizedDescription = description;
            isoCurrencyCode = currencyCode; this.localizedPrice = localizedPrice;
        }
        public string localizedPriceString { get; }
        public string localizedTitle { get; }
        public string localizedDescription { get; }
        public string isoCurrencyCode { get; }
        public decimal localizedPrice { get; }
    }

    public partial class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            // The stand-in store knows no prices: the title is the product id, the price zero.
            metadata = new ProductMetadata("0.00", definition.id, "", "USD", 0m);
        }
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        /// <summary>
        /// Always true in this stub; Unity gives false for a product the store does not offer.
        /// </summary>
        public bool availableToPurchase => true;
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt => !string.IsNullOrEmpty(receipt);
    }

    public partial class ProductCollection
    {
        readonly Product[] m_all;
        internal ProductCollection(IEnumerable<Product> products) { m_all = products.ToArray(); }
        public Product[] all => m_all;
        public Product WithID(string id) => m_all.FirstOrDefault(p => p.definition.id == id);
    }

    public partial class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; }
    }

    public static partial class UnityPurchasing
    {
        /// <summary>On the next frame the listener gets OnInitialized with a controller listing the configured products.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StandInStoreController(listener, builder.m_products);
            EngineLoop.Post(() =>
            {
                if (controller.products.all.Length == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else listener.OnInitialized(controller, new StandInExtensionProvider());
            });
        }
    }

    sealed class StandInExtensionProvider : IExtensionProvider { }

    sealed class StandInStoreController : IStoreController
    {
        readonly IStoreListener m_listener;
        public ProductCollection products { get; }
        internal StandInStoreController(IStoreListener listener, IEnumerable<ProductDefinition> defs)
        {
            m_listener = listener;
            products = new ProductCollection(defs.Select(d => new Product(d)));
        }

        /// <summary>Fails with PurchasingUnavailable on the next frame, unless a test allowed purchases.</summary>
        public void InitiatePurchase(string productId)
        {
            // An id that was not configured becomes a new consumable product, so an allowed
            // purchase of it succeeds; Unity reports a purchase of an unknown product as failed.
            Product p = products.WithID(productId) ?? new Product(new ProductDefinition(productId, productId, ProductType.Consumable));
            EngineLoop.Post(() =>
            {
                if (!StandInBilling.AllowPurchases) { m_listener.OnPurchaseFailed(p, PurchaseFailureReason.PurchasingUnavailable); return; }
                string tx = Guid.NewGuid().ToString("N");
                string payload = StandInBilling.ReceiptPayload ?? "standin:" + productId + ":" + tx;
                p.transactionID = tx;
                p.receipt = MiniJsonWriter.Object(("Store", "StandIn"), ("TransactionID", tx), ("Payload", payload));
                // The returned result is ignored, so a Pending answer is dropped; Unity keeps a
                // pending purchase open until it is confirmed.
                m_listener.ProcessPurchase(new PurchaseEventArgs(p));
            });
        }
    }

    static class MiniJsonWriter
    {
        internal static string Object(params (string key, string value)[] fields) =>
            "{" + string.Join(",", fields.Select(f => Str(f.key) + ":" + Str(f.value))) + "}";
        static string Str(string s) => System.Text.Json.JsonSerializer.Serialize(s);
    }
}

namespace UnityEngine.Purchasing.Security
{
    public partial class IAPSecurityException : Exception
    {
        public IAPSecurityException() { }
        public IAPSecurityException(string message) : base(message) { }
    }

    public partial interface IPurchaseReceipt
    {
        string transactionID { get; }
        string productID { get; }
    }

    /// <summary>Holds no keys: every receipt is rejected.</summary>
    public partial class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }
        public IPurchaseReceipt[] Validate(string unityIAPReceipt) =>
            throw new IAPSecurityException("The stand-in store validates no receipt");
    }

    /// <summary>The store keys the purchasing tools generate into a game; the stand-in has none.</summary>
    public static partial class GooglePlayTangle
    {
        public static byte[] Data() => new byte[0];
    }
    public static partial class AppleTangle
    {
        public static byte[] Data() => new byte[0];
    }
}
