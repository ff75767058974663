namespace SolriRa
{
    /// <summary>
    /// Outstanding-order row. In the constructor 주문수량 is fourth, 미체결수량 sixth and 현재가 last.
    /// Quantities are int and prices decimal.
    /// </summary>
    public class OutstandingOrder
    {
        public OutstandingOrder()
        {
        }

        public OutstandingOrder(string value1, string value2, string value3, int value4, decimal value5, int value6, string value7, string value8, decimal value9)
        {
            this.주문번호 = value1;
            this.종목코드 = value2;
            this.종목명 = value3;
            this.주문수량 = value4;
            this.주문가격 = value5;
            this.미체결수량 = value6;
            this.주문구분 = value7;
            this.시간 = value8;
            this.현재가 = value9;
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
