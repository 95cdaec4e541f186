/*
 * Receives the purchase dialog's outcome, along with the product it showed.
 */
using RalneVan.IAP;

namespace RalneVan.Default.IAP {
    internal interface IPurchaseMenuListener {
        void PurchaseCancelled(IProduct product);
        void PurchaseSucceeded(IProduct product);
    }
}
