using RalneVan.IAP;

namespace RalneVan.Default.IAP {
    /// <summary>
    /// A product that a game hands to DefaultStore.Purchase.
    /// </summary>
    public class DefaultProduct : IProduct {
        public DefaultProduct(string title, string localPrice) {
            Title = title;
            LocalPrice = localPrice;
        }

        public string Title { get; }
        public string LocalPrice { get; }
    }
}
