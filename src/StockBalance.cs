namespace SolriRa
{
    /// <summary>
    /// Holding row. The six-value constructor leaves 체결시간 null, so it must be set separately.
    /// </summary>
    public class StockBalance
    {
        public StockBalance()
        {

        }

        public StockBalance(string value1, string value2, double value3, double value4, double value5, double value6)
        {
            this.종목코드 = value1;
            this.종목명 = value2;
            this.평가손익 = value3;
            this.수익률 = value4;
            this.매입가 = value5;
            this.현재가 = value6;

        }

        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        public string 체결시간 { get; set; }
        public double 평가손익 { get; set; }
        public double 수익률 { get; set; }
        public double 매입가 { get; set; }
        public double 현재가 { get; set; }
    }
}
