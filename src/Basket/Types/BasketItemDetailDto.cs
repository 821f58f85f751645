namespace Basket.Types
{
    /// <summary>
    /// One detail line of a basket item: its key, the chosen value, the text shown and its price.
    /// </summary>
    public class BasketItemDetailDto
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Content { get; set; }
        public decimal Price { get; set; }
    }
}
