// Stand-in for the in-app billing SDK (UnityEngine.Purchasing): an in-app purchase button whose
// purchase answers unpaid. Only a test's own call may set it to pay. See README.
using System;

namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public class ProductMetadata
    {
        public string localizedTitle;
    }

    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductMetadata metadata = new ProductMetadata();
        public ProductDefinition definition = new ProductDefinition();
    }

    public class IAPButton : MonoBehaviour
    {
        /// <summary>Set only by tests: the store then takes the payment.</summary>
        internal static bool pays;
        public string productId;
        public Action<Product> onPurchaseComplete;
        public Action<Product, PurchaseFailureReason> onPurchaseFailed;

        /// <summary>The tap on the button: the store's answer comes back through the two events.</summary>
        public void Purchase()
        {
            Product product = new Product();
            product.definition.id = productId;
            product.metadata.localizedTitle = productId;
            if (pays) onPurchaseComplete(product);
            else onPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }
}
