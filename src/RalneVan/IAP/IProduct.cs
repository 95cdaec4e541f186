namespace RalneVan.IAP {
    /// <summary>
    /// A product as the purchase dialog shows it.
    /// </summary>
    public interface IProduct {
        string Title { get; }
        string LocalPrice { get; }
    }
}
