/*
 * Plain data types for realtime WebSocket traffic: condition list entries, condition entry and
 * exit notices, and price ticks, with no behavior of their own.
 */
namespace SolriRa
{
    public class WsConditionItem
    {
        public string Seq  { get; set; }  // 조건 고유번호
        public string Name { get; set; }  // 조건 이름
    }



    // 실시간 조건검색 편입/이탈 데이터.
    public class WsRealConditionData
    {
        public string CondSeq    { get; set; }
        public string StockCode  { get; set; }
        public string EntType    { get; set; }   // 편입/이탈 구분
        public string FillTime   { get; set; }   // 종목포착 시간
        public string BuySellType{ get; set; }   // 매수/매도 구분
        public string StockName  { get; set; }
        public string CondName   { get; set; }
    }

    /// <summary>
    /// Adds no members, so it carries exactly the fields of WsRealConditionData and can be passed
    /// anywhere that type is expected.
    /// </summary>
    public class WsCnsrReqItem : WsRealConditionData { }

    // WebSocket 실시간 시세 데이터
    public class WsRealPriceData
    {
        public string StockCode { get; set; }
        /// <summary>
        /// Prices and amounts are decimal, the rate is double and volume is long; KV.M, KV.D and
        /// KV.L return exactly these three types when converting from text.
        /// </summary>
        public decimal 현재가 { get; set; }
        public decimal 전일대비 { get; set; }
        public double 등락율 { get; set; }
        public long 거래량 { get; set; }
        public decimal 거래대금 { get; set; }
        public decimal 시가 { get; set; }
        public decimal 고가 { get; set; }
        public decimal 저가 { get; set; }
        public bool HasChangeFields { get; set; }   // 전일대비/등락율/거래량 필드 포함 여부
        public string RawValues { get; set; }
    }
}
