/*
 * Plain holder of nine string fields, among them ticker, price, position and action; nothing here
 * parses or checks them.
 */
namespace SolriRa
{
    public class TradingViewModel
    {
        public string exchange { get; set; }
        public string ticker { get; set; }
        public string price { get; set; }
        public string position { get; set; }
        public string timenow { get; set; }
        public string type { get; set; }
        public string message { get; set; }
        public string action { get; set; }
        public string tickername { get; set; }
    }


}
