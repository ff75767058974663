/*
 * Holding record with a code and a name, and double values for 평가손익, 수익률, 매입가 and 현재가.
 */
namespace SolriRa
{
    public class StockBalance
    {
        public StockBalance()
        {

        }

        public StockBalance(string 종목코드, string 종목명, double 평가손익, double 수익률, double 매입가, double 현재가)
        {
            this.종목코드 = 종목코드;
            this.종목명 = 종목명;
            this.평가손익 = 평가손익;
            this.수익률 = 수익률;
            this.매입가 = 매입가;
            this.현재가 = 현재가;

        }

        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        /// <summary>
        /// Neither constructor sets 체결시간, so it stays null until assigned.
        /// </summary>
        public string 체결시간 { get; set; }
        public double 평가손익 { get; set; }
        public double 수익률 { get; set; }
        public double 매입가 { get; set; }
        public double 현재가 { get; set; }
    }
}
