/*
 * Per-item trading settings keyed by account, 구분 and 종목코드. Values are kept mostly as strings, with
 * two bool flags, and Common.orderList holds the instances.
 */
namespace SolriRa
{
    class OrderModel
    {
        /// <summary>
        /// The empty constructor leaves every string null and both flags false.
        /// </summary>
        public OrderModel()
        {

        }

        /// <summary>
        /// Only 트레이딩뷰매수횟수 is optional, defaulting to "0"; every other value must be passed. Numeric
        /// settings stay strings, so readers must parse them.
        /// </summary>
        public OrderModel(string 계좌, string 구분, string 종목코드, string 분할매수횟수, string 목표수익율, string 스탑기준율, string 매매가능수량, string 매도보류, string 강제청산, bool 매도제외, string 분할매수횟수이익, string 조건식매수횟수, string 분할매도횟수손실, string 분할매도횟수, string 목표수익율손실, string 스탑기준율손실, bool 매수제외, string 트레이딩뷰매수횟수 = "0")
        {
            this.트레이딩뷰매수횟수 = 트레이딩뷰매수횟수;
            this.계좌 = 계좌;
            this.구분 = 구분;
            this.종목코드 = 종목코드;
            this.분할매수횟수 = 분할매수횟수;
            this.목표수익율 = 목표수익율;
            this.스탑기준율 = 스탑기준율;
            this.매매가능수량 = 매매가능수량;
            this.매도보류 = 매도보류;
            this.강제청산 = 강제청산;
            this.매도제외 = 매도제외;
            this.분할매수횟수이익 = 분할매수횟수이익;
            this.조건식매수횟수 = 조건식매수횟수;
            this.분할매도횟수손실 = 분할매도횟수손실;
            this.분할매도횟수 = 분할매도횟수;
            this.목표수익율손실 = 목표수익율손실;
            this.스탑기준율손실 = 스탑기준율손실;
            this.매수제외 = 매수제외;
        }

        public string 계좌 { get; set; }
        public string 구분 { get; set; }
        public string 종목코드 { get; set; }
        public string 목표수익율 { get; set; }
        public string 스탑기준율 { get; set; }
        public string 매매가능수량 { get; set; }
        public string 매도보류 { get; set; }
        public string 강제청산 { get; set; }
        public bool 매도제외 { get; set; }
        public string 조건식매수횟수 { get; set; }
        public string 트레이딩뷰매수횟수 { get; set; }
        public string 분할매수횟수 { get; set; }
        public string 분할매수횟수이익 { get; set; }
        public string 분할매도횟수손실 { get; set; }
        public string 분할매도횟수 { get; set; }
        public string 목표수익율손실 { get; set; }
        public string 스탑기준율손실 { get; set; }
        public bool 매수제외 { get; set; }
    }
}
