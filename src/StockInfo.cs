namespace SolriRa
{
    /// <summary>
    /// Daily price row. Constructor arguments map in order to 날짜, 시가, 고가, 저가, 종가, 전일비, 등락률, 거래량,
    /// 금액. Prices are decimal and 등락률 is double.
    /// </summary>
    public class StockInfo
    {
        public StockInfo()
        {

        }

        public StockInfo(string value1, decimal value2, decimal value3, decimal value4, decimal value5, decimal value6, double value7, long value8, decimal value9)
        {
            this.날짜 = value1;
            this.시가 = value2;
            this.고가 = value3;
            this.저가 = value4;
            this.종가 = value5;
            this.전일비 = value6;
            this.등락률 = value7;
            this.거래량 = value8;
            this.금액 = value9;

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
