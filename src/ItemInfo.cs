/*
 * Item record holding a code and a name, plus either an exchange code or an order time and price.
 * Members that the chosen constructor skips stay null.
 */
namespace SolriRa
{
    public class ItemInfo
    {
        public ItemInfo(string itemCode, string itemName)
        {
            this.itemCode = itemCode;
            this.itemName = itemName;
        }

        /// <summary>
        /// 거래소 포함 생성자.
        /// </summary>
        public ItemInfo(string itemCode, string itemName, string market)
        {
            // HogaPrice.getMarket returns this market whenever it is non-empty, before trying its
            // own exchange lookup.
            this.itemCode = itemCode;
            this.itemName = itemName;
            this.market = market;
        }

        public ItemInfo(string itemCode, string itemName, string orderTime, string orderPrice)
        {
            this.itemCode = itemCode;
            this.itemName = itemName;
            this.orderTime = orderTime;
            this.orderPrice = orderPrice;
        }

        public string itemCode { get; set; }
        public string itemName { get; set; }

        /// <summary>거래소 코드</summary>
        public string market { get; set; }
        public string orderTime { get; set; }
        public string orderPrice { get; set; }
    }
}
