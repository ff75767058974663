/*
 * Defines the data carriers used across the trading client: event argument types, REST account
 * response models whose snake_case properties keep every number as text, realtime order notices,
 * and two small helpers. KV turns those text numbers into numeric types, falling back to zero on
 * anything it cannot parse, and also normalizes stock codes and price text. UsExchange keeps a
 * process-wide, lock-guarded map from a normalized stock code to a US exchange tag. Set must run
 * for a code before Get returns anything but an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SolriRa
{
    public class CodeListItem
    {
        public string Code   { get; set; }
        public string Name   { get; set; }
        public bool   IsEtf  { get; set; }
    }

    public class KiwoomCodeListLoadedArgs : EventArgs
    {
        public string            Market { get; set; }
        public List<CodeListItem> Items { get; set; }
    }

    // ---------------------------------------------------------------
    // 이벤트 인자 클래스
    // ---------------------------------------------------------------

    public class KiwoomEventConnectArgs : EventArgs
    {
        public int    ReturnCode { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, unlike the other string properties of the
        /// argument types here.
        /// </summary>
        public string ReturnMsg  { get; set; } = "";
    }

    public class KiwoomReceiveMsgArgs : EventArgs
    {
        public string sRQName  { get; set; }
        public string sTrCode  { get; set; }
        public string sMsg     { get; set; }
    }

    public class WsConnectionStatusArgs : EventArgs
    {
        public bool   IsConnected { get; set; }
        public bool   IsError     { get; set; }
        public string Message     { get; set; }
    }

    // ---------------------------------------------------------------
    // REST 계좌 응답 모델
    // ---------------------------------------------------------------

    /// <summary>계좌 잔고 응답</summary>
    public class AccountBalanceResponse
    {
        public string tot_pur_amt          { get; set; }
        public string tot_evlt_amt         { get; set; }
        public string tot_evlt_pl          { get; set; }
        public string prsm_dpst_aset_amt   { get; set; }
        public string tot_prft_rt          { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is only null if something assigns null; a reader that
        /// gets no holdings can still loop over it.
        /// </summary>
        public List<AccountHoldingItem> acnt_evlt_remn_indv_tot { get; set; } = new List<AccountHoldingItem>();
    }

    public class AccountHoldingItem
    {
        public string stk_cd     { get; set; }
        public string stk_nm     { get; set; }
        public string evltv_prft { get; set; }  // 평가손익
        public string prft_rt    { get; set; }  // 수익률 %
        public string pur_pric   { get; set; }  // 평균단가
        public string cur_prc    { get; set; }  // 현재가
        public string rmnd_qty   { get; set; }  // 보유수량
        public string sell_alowq { get; set; }  // 매도가능
        public string pur_amt    { get; set; }  // 매입금액
        public string evlt_amt   { get; set; }  // 평가금액
        public string sum_cmsn   { get; set; }  // 수수료
        public string tax        { get; set; }  // 세금
    }

    /// <summary>미체결 응답</summary>
    public class UnfilledOrdersResponse
    {
        /// <summary>
        /// Same empty-list start as the balance holdings, so an instance with no unfilled orders
        /// yields zero items rather than null.
        /// </summary>
        public List<UnfilledOrderItem> oso { get; set; } = new List<UnfilledOrderItem>();
    }

    public class UnfilledOrderItem
    {
        public string ord_no     { get; set; }
        public string stk_cd     { get; set; }
        public string stk_nm     { get; set; }
        public string ord_qty    { get; set; }
        public string ord_pric   { get; set; }
        public string oso_qty    { get; set; }
        public string io_tp_nm   { get; set; }  // 매수 / 매도
        public string tm         { get; set; }
        public string cur_prc    { get; set; }
    }

    /// <summary>당일 실현손익 응답</summary>
    public class DailyPnlResponse
    {
        public string tdy_rlzt_pl     { get; set; }
        public List<DailyPnlItem> tdy_rlzt_pl_dtl { get; set; } = new List<DailyPnlItem>();
    }

    public class DailyPnlItem
    {
        public string stk_cd      { get; set; }
        public string stk_nm      { get; set; }
        public string cntr_qty    { get; set; }
        public string buy_uv      { get; set; }
        public string cntr_pric   { get; set; }
        public string tdy_sel_pl  { get; set; }
        public string pl_rt       { get; set; }
        public string cmsn        { get; set; }
        public string tax         { get; set; }
    }

    // ---------------------------------------------------------------
    // 실시간 주문/체결 데이터
    // ---------------------------------------------------------------

    /// <summary>실시간 주문/체결 통보 데이터</summary>
    public class WsOrderNotifyData
    {
        public string Gubun        { get; set; }
        public string AccNo        { get; set; }
        public string StockCode    { get; set; }
        public string OrderNo      { get; set; }
        public string StockName    { get; set; }
        public string BuySellType  { get; set; }   // 매수 / 매도
        public string OrderStatus   { get; set; }
        public string OrderStatusRaw{ get; set; }
        public string OrderQty     { get; set; }
        public string RemainQty    { get; set; }
        public string FillPrice    { get; set; }
        public string FillQty      { get; set; }
    }



    internal static class KV
    {
        /// <summary>
        /// Parses a loosely formatted number. Null, empty or blank gives 0; spaces are trimmed and
        /// commas dropped, then the rest is read with invariant culture and any number style, so "
        /// -1,234.5 " becomes -1234.5. Text that still fails to parse, such as "12a", also gives 0,
        /// so a bad value cannot be told apart from a real zero.
        /// </summary>
        internal static decimal M(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return 0m;
            var t = s.Trim().Replace(",", "");
            decimal r;
            return decimal.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out r) ? r : 0m;
        }
        internal static long L(string s) { return (long)Math.Truncate(M(s)); }
        internal static int  I(string s)  { return (int) Math.Truncate(M(s)); }
        /// <summary>
        /// Converts the decimal from M to double, so values with more than about 15 to 17
        /// significant digits can lose precision.
        /// </summary>
        internal static double D(string s) { return (double)M(s); }

        // 공백을 제거하고 대문자로 바꾼다. 거래소 접미사는 잘라내지 않음.
        internal static string Code(string s)
        {
            // Null or empty gives an empty string, and a blank string trims to empty too; " aapl "
            // becomes "AAPL".
            if (string.IsNullOrEmpty(s)) return "";
            return s.Trim().ToUpperInvariant();
        }

        /// <summary>
        /// Formats with at most four decimals and no trailing zeros or digit grouping, so 12.5000m
        /// gives "12.5", 7m gives "7" and 3.14159m gives "3.1416".
        /// </summary>
        internal static string Price(decimal v)
        {
            return v.ToString("0.####", CultureInfo.InvariantCulture);
        }
    }

    // 미국 거래소 구분 (stex_tp)
    // ND = NASDAQ, NY = NYSE, NA = NYSE American/AMEX.
    internal static class UsExchange
    {
        public const string NASDAQ = "ND";
        public const string NYSE = "NY";
        public const string AMEX = "NA";

        /// <summary>
        /// Shared by every caller in the process. All reads and writes go through _lock, since
        /// Dictionary does not support concurrent writers on its own.
        /// </summary>
        private static readonly Dictionary<string, string> _map = new Dictionary<string, string>();
        private static readonly object _lock = new object();

        // code → stex_tp(ND/NY/NA) 를 종목별로 저장한다.
        public static void Set(string code, string stexTp)
        {
            // Both inputs are normalized first, so Set(" aapl ", "nasdaq") stores "AAPL" → "ND".
            // An unknown exchange name normalizes to empty, and the call then does nothing,
            // leaving any earlier entry in place. A later Set for the same code overwrites it.
            code = KV.Code(code);
            stexTp = Normalize(stexTp);
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(stexTp)) return;
            lock (_lock) { _map[code] = stexTp; }
        }

        // code → 저장된 stex_tp. 없으면 빈 문자열.
        public static string Get(string code)
        {
            code = KV.Code(code);
            // The code is normalized the same way as in Set, so lookups ignore case and outer
            // spaces. A null code becomes the empty key, which Set never stores, so it returns
            // empty.
            lock (_lock) { string v; return _map.TryGetValue(code, out v) ? v : ""; }
        }

        public static string Normalize(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return "";
            // Accepts either the two-letter tag or one of the listed exchange names, in any case,
            // so "arca" and "NA" both give "NA". Anything else, including "NYSE ARCA" with a
            // space, gives empty.
            switch (s.Trim().ToUpperInvariant())
            {
                case NASDAQ: case "NASDAQ": case "NAS": return NASDAQ;
                case NYSE: case "NYSE": return NYSE;
                case AMEX: case "AMEX": case "NYSEARCA": case "ARCA":
                case "NYSEAMERICAN": return AMEX;
                default: return "";
            }
        }

        public static string Name(string stexTp)
        {
            // Matches the exact upper-case tags only, without normalizing, so "nd" comes back as
            // "nd". Any unknown tag is returned unchanged, and null becomes empty.
            switch (stexTp)
            {
                case NASDAQ: return "NASDAQ";
                case NYSE:   return "NYSE";
                case AMEX:   return "AMEX";
                default:     return stexTp ?? "";
            }
        }
    }

}
