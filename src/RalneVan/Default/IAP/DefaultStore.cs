using System;
using RalneVan.IAP;

namespace RalneVan.Default.IAP {
    /// <summary>
    /// The library's test store: Purchase opens the test purchase dialog, and the player's one choice
    /// is handed on to the game as Succeeded or Cancelled.
    /// </summary>
    public class DefaultStore : IPurchaseMenuListener {
        public event Action<IProduct> Succeeded;
        public event Action<IProduct> Cancelled;

        public void Purchase(IProduct product) {
            PurchaseMenu.CreatePurchaseMenu(product, this);
        }

        void IPurchaseMenuListener.PurchaseCancelled(IProduct product) {
            Cancelled?.Invoke(product);
        }

        void IPurchaseMenuListener.PurchaseSucceeded(IProduct product) {
            Succeeded?.Invoke(product);
        }
    }
}
