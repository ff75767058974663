/*
 * Record of one open order: its number and item, ordered and unfilled quantities as int, order and
 * current prices as decimal, and 주문구분 and time as strings.
 */
namespace SolriRa
{
    public class OutstandingOrder
    {
        public OutstandingOrder()
        {
        }

        /// <summary>
        /// All nine properties are set here; the empty constructor leaves strings null and numbers
        /// zero.
        /// </summary>
        public OutstandingOrder(string 주문번호, string 종목코드, string 종목명, int 주문수량, decimal 주문가격, int 미체결수량, string 주문구분, string 시간, decimal 현재가)
        {
            this.주문번호 = 주문번호;
            this.종목코드 = 종목코드;
            this.종목명 = 종목명;
            this.주문수량 = 주문수량;
            this.주문가격 = 주문가격;
            this.미체결수량 = 미체결수량;
            this.주문구분 = 주문구분;
            this.시간 = 시간;
            this.현재가 = 현재가;
        }

        public string 주문번호 { get; set; }
        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        public int 주문수량 { get; set; }
        public decimal 주문가격 { get; set; }
        public int 미체결수량 { get; set; }
        public string 주문구분 { get; set; }
        public string 시간 { get; set; }
        public decimal 현재가 { get; set; }
    }
}
