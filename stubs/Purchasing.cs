// Stand-in for the in-app billing service (a store, not rebuilt here). Initialize hands the listener a
// controller holding the products added; every purchase asked of it answers unpaid through
// OnPurchaseFailed, and restoring finds nothing. Only a test's own ProcessPurchase call delivers one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }
    /// <summary>Never raised: initializing always succeeds.</summary>
    public enum InitializationFailureReason { }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    /// <summary>Store-specific IDs by store name.</summary>
    public class IDs : IEnumerable
    {
        Dictionary<string, string> ids = new Dictionary<string, string>();

        public void Add(string id, string store) => ids[store] = id;
        public IEnumerator GetEnumerator() => ids.GetEnumerator();
        internal string For(string store) => ids.TryGetValue(store, out var id) ? id : null;
    }

    public class ConfigurationBuilder
    {
        internal List<Product> products = new List<Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public void AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.Add(new Product(id, storeIDs.For(GooglePlay.Name) ?? id));
        }
    }

    public class ProductDefinition
    {
        public string id, storeSpecificId;
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        /// <summary>
        /// Always true here; in Unity IAP this depends on what the store reports for the product.
        /// </summary>
        public bool availableToPurchase => true;

        public Product(string id, string storeSpecificId)
        {
            definition = new ProductDefinition { id = id, storeSpecificId = storeSpecificId };
        }
    }

    public class ProductCollection
    {
        internal List<Product> all;

        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store { listener = listener, products = new ProductCollection { all = builder.products } };
            // OnInitialized is called at once, inside Initialize; Unity IAP calls it later, once
            // the store answers.
            listener.OnInitialized(store, store);
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            internal IStoreListener listener;

            public ProductCollection products { get; internal set; }

            public void InitiatePurchase(Product product)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public T GetExtension<T>() => (T)(object)this;

            /// <summary>Finishes with nothing restored.</summary>
            public void RestoreTransactions(Action<bool> callback)
            {
                callback(true);
            }
        }
    }
}
