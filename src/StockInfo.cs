/*
 * Price row keyed by a 날짜 string, with decimal 시가, 고가, 저가, 종가, 전일비 and 금액, a double 등락률 and a long
 * 거래량.
 */
namespace SolriRa
{
    public class StockInfo
    {
        public StockInfo()
        {

        }

        /// <summary>
        /// Sets all nine properties; the empty constructor leaves 날짜 null and the numbers zero.
        /// </summary>
        public StockInfo(string 날짜, decimal 시가, decimal 고가, decimal 저가, decimal 종가, decimal 전일비, double 등락률, long 거래량, decimal 금액)
        {
            this.날짜 = 날짜;
            this.시가 = 시가;
            this.고가 = 고가;
            this.저가 = 저가;
            this.종가 = 종가;
            this.전일비 = 전일비;
            this.등락률 = 등락률;
            this.거래량 = 거래량;
            this.금액 = 금액;

        }

        public string 날짜 { get; set; }
        public decimal 시가 { get; set; }
        public decimal 고가 { get; set; }
        public decimal 저가 { get; set; }
        public decimal 종가 { get; set; }
        public decimal 전일비 { get; set; }
        public double 등락률 { get; set; }
        public long 거래량 { get; set; }
        public decimal 금액 { get; set; }
    }
}
