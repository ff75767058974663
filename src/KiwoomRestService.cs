/*
 * Wraps a broker's US-stock REST API. Login exchanges an app key and secret for a bearer token,
 * and BuildRequest then attaches that token to each account, order and quote request. Queries go
 * through PostAsync for a single response, or through PostAllPagesAsync, which follows the
 * cont-yn/next-key headers and merges one list field across pages. Order, cancel and basic-quote
 * calls first get the stock's exchange from ResolveExchange, which checks the UsExchange cache and
 * otherwise asks usa10098. Each instance keeps shared state: the token and its expiry, the last
 * raw JSON and last order result, and a code-to-name cache filled in by balance, unfilled-order,
 * order and quote parsing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolriRa {

    /// <summary>
    /// 키움 미국주식 REST 서비스
    /// </summary>
    public class KiwoomRestService {

        /// <summary>
        /// The base address comes from the environment variable when it is set, otherwise from the
        /// built-in default. It is read once, when the type is first used, so changing the variable
        /// later in the process has no effect.
        /// </summary>
        private static readonly string BASE_URL = Environment.GetEnvironmentVariable("KIWOOM_API_URL") ?? "https://api.kiwoom.com";

        // ───── 미국주식 API (ust*) ─────
        private const string URL_US_ACNT    = "/api/us/acnt";    // 미국주식 계좌 (잔고/체결/일자별 손익/예수금)
        /// <summary>
        /// The same path serves several operations, such as buy, sell and cancel, and the api-id
        /// header added in BuildRequest selects which one runs.
        /// </summary>
        private const string URL_US_ORDR    = "/api/us/ordr";    // 미국주식 주문 (매수/매도/취소)
        private const string URL_US_STKINFO = "/api/us/stkinfo"; // 미국주식 종목조회 (종목정보/시세)
        private const string URL_US_MRKCOND = "/api/us/mrkcond"; // 미국주식 시세 (시세표/기본정보)
        // ───── 국내 계좌 공통 API (ka*) ─────
        private const string URL_ACNT_COMMON = "/api/dostk/acnt"; // 접속사용자정보요청 (ka00001)

        /// <summary>
        /// One static HttpClient serves every instance and call. Headers are set on each request
        /// message rather than on the client, so each request carries its own instance's token.
        /// </summary>
        private static readonly HttpClient _http = new HttpClient();
        public string AccessToken  { get; private set; }
        public string AppKey       { get; private set; }
        public string SecretKey    { get; private set; }
        /// <summary>
        /// Holds 0 after a token is issued. On failure it holds the response's return_code (or -1
        /// when that is absent), the HTTP status for a non-JSON reply, or -1 on an exception.
        /// </summary>
        public int    LoginReturnCode { get; private set; }

        /// <summary>현재 발급된 접근토큰의 만료 일시 (null이면 만료 시각을 알 수 없는 상태).</summary>
        public DateTime? TokenExpiresAt { get; private set; }

        // ───── Login (REST 인증) ─────
        // REST API 필수 지정: appkey + secretkey 로 접근토큰(Bearer) 발급
        public async Task<string> Login(string appKey, string secretKey) {
            // Key and secret are stored before the request is sent, so GetApprovalKey reuses them
            // even when this login fails.
            AppKey = appKey;
            SecretKey = secretKey;
            var body = new JObject {
                ["grant_type"] = "client_credentials",
                ["appkey"]    = appKey,
                ["secretkey"] = secretKey
            };
            var request = new HttpRequestMessage(HttpMethod.Post, BASE_URL + "/oauth2/token");
            request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            try {
                HttpResponseMessage response = await _http.SendAsync(request);
                string result = await response.Content.ReadAsStringAsync();
                Console.WriteLine($"[KiwoomRest] 토큰 응답 HTTP {(int)response.StatusCode}");

                JObject json = null;
                // A body that is not JSON leaves json null. The token lookups then yield null, and
                // control falls through to the HTTP-status failure branch.
                try { json = JObject.Parse(result); } catch { /* 비JSON 응답 */ }

                // ── 성공: 토큰 발급됨. 응답 return_code 는 판정에 쓰지 않는다.
                // 응답은 OAuth2 표준(access_token)/키움식(token) 두 가지 가능 → 둘 다 지원.
                string token = json?["token"]?.ToString() ?? json?["access_token"]?.ToString();

                // Any non-empty token counts as success, whatever the HTTP status or return_code.
                if (!string.IsNullOrEmpty(token)) {
                    AccessToken = token;
                    // Cleared so that an expiry from an earlier login is not kept when this
                    // response gives none.
                    TokenExpiresAt = null;

                    // 서버 지정 만료 일시: expires_dt (yyyyMMddHHmmss) 를 파싱해 보관
                    string expiresDt = json?["expires_dt"]?.ToString();
                    // The length check rejects anything but 14 characters before parsing.
                    // TryParseExact reads the digits as year, month, day, hour, minute and second
                    // with no zone, so the resulting DateTime has Unspecified kind.
                    if (!string.IsNullOrEmpty(expiresDt) && expiresDt.Length == 14 &&
                        DateTime.TryParseExact(expiresDt, "yyyyMMddHHmmss", CultureInfo.InvariantCulture,
                                               DateTimeStyles.None, out DateTime expires)) {
                        TokenExpiresAt = expires;
                    }

                    // expires_dt 가 없거나 파싱 실패하면 expires_in(초) 으로 현재 시계 기준 계산
                    if (TokenExpiresAt == null) {
                        // A missing token gives null. A value such as 86400 sets the expiry 24
                        // hours after the local DateTime.Now, and zero or negative values are
                        // ignored, leaving the 12-hour default.
                        var expIn = json?["expires_in"]?.Value<int?>();
                        if (expIn != null && expIn.Value > 0)
                            TokenExpiresAt = DateTime.Now.AddSeconds(expIn.Value);
                    }

                    // 그래도 계산 불가 최후 방어: 발급 후 +12시간(보수적)
                    if (TokenExpiresAt == null)
                        TokenExpiresAt = DateTime.Now.AddHours(12);

                    Console.WriteLine($"[KiwoomRest] 토큰 만료 일시: {TokenExpiresAt}");
                    LoginReturnCode = 0; // 발급 성공으로 보관
                    // Null means success; callers get a message string only when login fails.
                    return null;          // 로그인 성공
                }

                // ── 실패: 토큰이 없으면 오류로 간주하고 return_code/return_msg를 그대로 반환 ──
                if (json != null) {
                    // A missing return_code is recorded as -1.
                    LoginReturnCode = json["return_code"]?.Value<int?>() ?? -1;
                    string msg = json["return_msg"]?.ToString();
                    // When return_msg is empty, the OAuth-style error_description is tried, then
                    // error, then a fixed placeholder text.
                    if (string.IsNullOrEmpty(msg))
                        msg = json["error_description"]?.ToString() ?? json["error"]?.ToString() ?? "(메시지 없음)";
                    Console.WriteLine($"[KiwoomRest] 로그인 실패 — return_code:{LoginReturnCode} return_msg:{msg}");
                    return msg;
                }
                // Reached only when the body was not JSON, so the HTTP status code is recorded as
                // the login code.
                LoginReturnCode = (int)response.StatusCode;
                Console.WriteLine($"[KiwoomRest] 로그인 실패(non-JSON) — HTTP:{LoginReturnCode} 응답:{result}");
                return $"HTTP {LoginReturnCode} 오류";
            } catch (Exception ex) { LoginReturnCode = -1; Console.WriteLine("[KiwoomRest] Login 예외: " + ex.Message); return $"연결 오류: {ex.Message}"; }
        }


        /// <summary>
        /// Requests a separate approval key, using the key and secret stored by Login; it sends no
        /// bearer header and does not use BuildRequest. A non-success status, a parse failure or a
        /// missing field all return an empty string, so callers must treat empty as failure. The
        /// approval_key field is preferred, with token read second.
        /// </summary>
        public async Task<string> GetApprovalKey()
        {
            var body = new JObject
            {
                ["appkey"] = AppKey,
                ["secretkey"] = SecretKey
            };
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, BASE_URL + "/oauth2/approvalkey");
            request.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            try
            {
                HttpResponseMessage response = await _http.SendAsync(request);
                string text = await response.Content.ReadAsStringAsync();
                Console.WriteLine($"[KiwoomRest] GetApprovalKey HTTP {(int)response.StatusCode}");
                if (!response.IsSuccessStatusCode)
                    return "";
                JObject jObject = JObject.Parse(text);
                return jObject["approval_key"]?.ToString() ?? jObject["token"]?.ToString() ?? "";
            }
            catch (Exception ex)
            {
                Console.WriteLine("[KiwoomRest] ApprovalKey 오류: " + ex.Message);
                return "";
            }

        }


        /// <summary>
        /// Reads AccessToken when the request is built, so a token refreshed by a later Login
        /// applies from the next request on. api-id is omitted when empty. cont-yn and next-key are
        /// always sent: a first page uses N and an empty key, and later pages pass back what the
        /// server returned.
        /// </summary>
        private HttpRequestMessage BuildRequest(HttpMethod method, string path, string apiId = "",
                                                JObject body = null, string contYn = "N", string nextKey = "") {
            var req = new HttpRequestMessage(method, BASE_URL + path);
            req.Headers.Add("authorization", "Bearer " + AccessToken);
            if (!string.IsNullOrEmpty(apiId)) req.Headers.Add("api-id", apiId);
            // 연속조회 헤더(cont-yn / next-key) — 최초 호출은 N + 공백
            req.Headers.Add("cont-yn", string.IsNullOrEmpty(contYn) ? "N" : contYn);
            // A null nextKey becomes empty, so the header is still present.
            req.Headers.Add("next-key", nextKey ?? "");
            if (body != null)
                req.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            return req;
        }

        /// <summary>
        /// Returns the first value of a response header, or an empty string when the header is
        /// absent or empty, so the paging check never sees null.
        /// </summary>
        private static string GetHeader(HttpResponseMessage res, string name) {
            return res.Headers.TryGetValues(name, out var vals) ? vals.FirstOrDefault() ?? "" : "";
        }

        /// <summary>JSON POST → 전체 본문(JObject). 실패 시 빈 JObject. (관측용: LastRawJson 채움)</summary>
        private async Task<JObject> PostAsync(string path, string apiId, JObject body, string logName) {
            // A null body is replaced with an empty object, so the server always receives {}
            // rather than no content.
            var req = BuildRequest(HttpMethod.Post, path, apiId, body ?? new JObject());
            try {
                HttpResponseMessage res = await _http.SendAsync(req);
                string text = await res.Content.ReadAsStringAsync();
                // Set before the status check, so LastRawJson also holds error bodies; an
                // exception clears it.
                LastRawJson = text;
                // Logs at most the first 300 characters of the body, followed by an ellipsis.
                Console.WriteLine($"[KiwoomRest] {logName}({apiId}) HTTP {(int)res.StatusCode}: {(text.Length > 300 ? text.Substring(0, 300) + "..." : text)}");
                // Non-success statuses, unparsable bodies and exceptions all yield an empty
                // JObject, never null, so callers can index the result directly but cannot tell a
                // failure from an empty reply.
                if (!res.IsSuccessStatusCode) return new JObject();
                try { return JObject.Parse(text); } catch { return new JObject(); }
            } catch (Exception ex) {
                Console.WriteLine($"[KiwoomRest] {logName}({apiId}) 오류: {ex.Message}");
                LastRawJson = "";
                return new JObject();
            }
        }

        /// <summary>
        /// 연속조회(cont-yn/next-key) 포함 JSON POST. listField 아이템을 모두 합쳐 단일 JObject로 반환.
        /// maxPages로 무한루프 방지.
        /// </summary>
        private async Task<JObject> PostAllPagesAsync(string path, string apiId, JObject body,
                                                      string listField, string logName, int maxPages = 50) {
            // first keeps the first page's top-level fields (totals, return_code), while merged
            // collects listField items from every page. At the end, merged replaces the first
            // page's list.
            JObject first = null;
            var merged = new JArray();
            string contYn = "N", nextKey = "";
            // maxPages caps the loop: with the default of 50, a server that keeps answering Y
            // stops after 50 requests, and what was gathered is returned.
            for (int page = 0; page < maxPages; page++) {
                var req = BuildRequest(HttpMethod.Post, path, apiId, body ?? new JObject(), contYn, nextKey);
                HttpResponseMessage res;
                string text;
                try {
                    res = await _http.SendAsync(req);
                    text = await res.Content.ReadAsStringAsync();
                } catch (Exception ex) {
                    Console.WriteLine($"[KiwoomRest] {logName}({apiId}) 오류: {ex.Message}");
                    // A network failure stops paging but keeps the pages already received. Only a
                    // failure before any page parses leads to null.
                    break;
                }
                LastRawJson = text;
                Console.WriteLine($"[KiwoomRest] {logName}({apiId}) p{page + 1} HTTP {(int)res.StatusCode}: {(text.Length > 300 ? text.Substring(0, 300) + "..." : text)}");
                // A non-success status or an unparsable body also ends paging early, without
                // discarding earlier pages.
                if (!res.IsSuccessStatusCode) break;
                JObject part;
                try { part = JObject.Parse(text); } catch { break; }
                if (first == null) first = part;
                // A page that lacks the list field, or holds a non-array there, adds nothing but
                // still lets paging continue.
                if (part[listField] is JArray arr)
                    foreach (var it in arr) merged.Add(it);

                contYn = GetHeader(res, "cont-yn");
                nextKey = GetHeader(res, "next-key");
                // Paging goes on only when cont-yn is Y (in any case) and next-key is non-empty;
                // if either is missing, the loop ends.
                if (!"Y".Equals(contYn, StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(nextKey))
                    break;
                // Waits 250 ms between page requests.
                await Task.Delay(250); // 연속조회 간격
            }
            if (first == null) return null;
            // Example: the first page has 100 rows and the second 40, so the method returns the
            // first page's object with a 140-item list.
            first[listField] = merged;
            return first;
        }

        /// <summary>
        /// 종목코드의 거래소구분을 확정한다. 정식 값: NASDAQ / NYSE / AMEX.
        /// 우선순위: (1) UsExchange 캐시 → (2) usa10098(미국종목조회)로 거래소를 얻고 캐시에 기록.
        /// 거래소구분을 알 수 없으면 "" 반환 — 호출부가 주문을 중단해야 한다.
        /// </summary>
        public async Task<string> ResolveExchange(string stockCode) {
            // The code as passed through KV.Code is used for the cache lookup, the request and the
            // match against returned rows.
            stockCode = KV.Code(stockCode);
            if (string.IsNullOrEmpty(stockCode)) return "";

            var cached = UsExchange.Get(stockCode);
            // A cache hit returns without any network request.
            if (!string.IsNullOrEmpty(cached)) return cached;

            // 캐시 미스 → usa10098 조회. 종목명도 함께 있으면 이름 캐시도 시드한다.
            JObject meta = await PostAsync(URL_US_STKINFO, "usa10098", new JObject { ["stk_cd"] = stockCode }, "ResolveExchange");
            if (meta["list"] is JArray arr) {
                foreach (var item in arr) {
                    // Only a row whose code matches the requested one after KV.Code is used, so a
                    // response listing several symbols cannot assign another symbol's exchange.
                    if (stockCode.Equals(KV.Code(item["stk_cd"]?.ToString()))) {
                        string ex = UsExchange.Normalize(item["stex_tp"]?.ToString());
                        // If the normalized exchange is empty, the row is skipped and later rows
                        // are tried.
                        if (!string.IsNullOrEmpty(ex)) {
                            UsExchange.Set(stockCode, ex);
                            string name = item["stk_nm"]?.ToString();
                            // The name is cached only together with a resolved exchange.
                            if (!string.IsNullOrEmpty(name)) _codeNameCache[stockCode] = name;
                            return ex;
                        }
                    }
                }
            }
            Console.WriteLine($"[KiwoomRest] 거래소구분을 찾지 못함: {stockCode}");
            // Empty tells SendOrder, CancelOrder and GetStockBasicInfo to stop. A miss is not
            // cached, so the next call queries again.
            return "";
        }

        // ─────────────────────────────────────────────
        // GetUserInfo (ka00001 - 국내 공통 엔드포인트)
        // ─────────────────────────────────────────────
        public async Task<JObject> GetUserInfo() =>
            await PostAsync(URL_ACNT_COMMON, "ka00001", new JObject(), "GetUserInfo");


        // ─────────────────────────────────────────────
        // GetAccountNumber (ka00001)
        // ─────────────────────────────────────────────
        public async Task<string> GetAccountNumber() {
            // acctNo may be a single value or an array, and an array is joined with semicolons,
            // e.g. two accounts A and B give "A;B". A failed call yields an empty object, so the
            // method returns null.
            JObject json = await PostAsync(URL_ACNT_COMMON, "ka00001", new JObject(), "GetAccountNumber");
            JToken acctToken = json["acctNo"];
            if (acctToken == null) return null;
            if (acctToken.Type == JTokenType.Array)
                return string.Join(";", acctToken.ToObject<string[]>());
            return acctToken.ToString();
        }


        // ─────────────────────────────────────────────
        // 미국 USD 예수금 — ust21160 (미국주식통화코드별예수금상세)
        // d4->d0 순으로 값이 있는 첫 d{N}_usd_fx_entr 를 반환
        // 없으면 ust21110 result_list 의 USD 행(fc_entra)으로 대체
        // ─────────────────────────────────────────────
        public async Task<decimal> GetUsdDeposit() {
            try {
                JObject json = await PostAsync(URL_US_ACNT, "ust21160", new JObject(), "GetUsdDepositDetail");
                if (json != null) {
                    // A missing return_code counts as success.
                    string rc = json["return_code"]?.ToString() ?? "0";
                    if (rc == "0") {
                        // Scans d4 down to d0 and returns the first non-blank value. For example,
                        // if d4 and d3 are blank and d2 has a value, d2 is returned.
                        for (int d = 4; d >= 0; d--) {
                            string value = json[$"d{d}_usd_fx_entr"]?.ToString();
                            if (!string.IsNullOrWhiteSpace(value)) return KV.M(value);
                        }
                    }
                }
            } catch (Exception ex) { Console.WriteLine("[KiwoomRest] GetUsdDepositDetail 오류: " + ex.Message); }

            // Reached when ust21160 returns a non-zero code, gives no usable d-field, or throws.
            // This second call sits outside the try, though PostAsync catches request errors
            // itself.
            JObject fallback = await PostAsync(URL_US_ACNT, "ust21110", new JObject(), "GetUsdDeposit");
            if (fallback["result_list"] is JArray list) {
                foreach (var item in list) {
                    // Picks the first result_list row whose trimmed currency code equals
                    // Constants.CURRENCY, ignoring case.
                    if (Constants.CURRENCY.Equals(item["crnc_code"]?.ToString()?.Trim(), StringComparison.OrdinalIgnoreCase))
                        return KV.M(item["fc_entra"]?.ToString());
                }
            }

            // Zero is returned when neither source yields a value, so a failed lookup looks the
            // same as an empty deposit.
            return 0;
        }

        // ─────────────────────────────────────────────
        // GetAccountBalance — ust21070 (미국주식 계좌평가현황)
        // 응답 매핑: tot_pur_amt=총매입금액, tot_evlt_amt=총평가금액, tot_evlt_pl=총평가손익금액,
        //   tot_prft_rt=총수익률, prsm_dpst_aset_amt=추정예탁자산(=평가합+USD예수금)
        //   acnt_evlt_remn_indv_tot[]: stk_cd,stk_nm,evltv_prft,prft_rt,pur_pric,cur_prc,
        //     rmnd_qty(보유수량),sell_alowq(매도가능수량),pur_amt,evlt_amt (ust21070 매핑)
        // ─────────────────────────────────────────────
        public async Task<AccountBalanceResponse> GetAccountBalance(string accNo = "") {
            // Empty exchange and stock filters ask for all holdings, and paging merges result_list
            // across pages.
            var body = new JObject { ["stex_tp"] = "", ["stk_cd"] = "" };
            JObject json = await PostAllPagesAsync(URL_US_ACNT, "ust21070", body, "result_list", "GetAccountBalance");
            // Null means no page could be read; a non-zero return_code also returns null after
            // logging.
            if (json == null) return null;

            string rc = json["return_code"]?.ToString() ?? "0";
            if (rc != "0") { Console.WriteLine($"[KiwoomRest] GetAccountBalance 실패: {json["return_msg"]}"); return null; }

            // Totals come from the first page only, since PostAllPagesAsync keeps that page's
            // top-level fields.
            decimal totEvlt = KV.M(json["tot_evlt_amt"]?.ToString());
            decimal totPl   = KV.M(json["tot_pl_amt"]?.ToString());
            decimal totRt   = KV.M(json["tot_pl_rt"]?.ToString());
            decimal totPur  = KV.M(json["tot_prch_amt"]?.ToString());

            // 미국 USD 예수금을 조회해 추정예탁자산에 합산
            decimal usdDeposit = await GetUsdDeposit();
            // Estimated assets add the USD deposit to the evaluated total, e.g. 10,000 evaluated
            // plus a 2,500 deposit gives 12,500. Getting the deposit costs one or two more
            // requests.
            decimal aset = totEvlt + usdDeposit;

            var dst = new AccountBalanceResponse {
                tot_pur_amt          = KV.Price(totPur),
                tot_evlt_amt         = KV.Price(totEvlt),
                tot_evlt_pl          = KV.Price(totPl),
                tot_prft_rt          = KV.Price(totRt),
                prsm_dpst_aset_amt   = KV.Price(aset),
            };

            // ── 종목별 잔고 배열 (key: result_list, 한 건 = 한 종목) ──
            if (json["result_list"] is JArray list) {
                foreach (var item in list) {
                    string code = KV.Code(item["stk_cd"]?.ToString());
                    // Rows without a code are skipped, and the next check skips rows whose held
                    // quantity is zero or negative.
                    if (string.IsNullOrEmpty(code)) continue;
                    // 잔고(보유) 종목만: poss_qty(보유수량)>0
                    if (KV.I(item["poss_qty"]?.ToString()) <= 0) continue;
                    string nm = (item["frgn_stk_nm"]?.ToString() ?? "").Trim();
                    if (!string.IsNullOrEmpty(nm)) _codeNameCache[code] = nm; // 종목명 캐시 시드
                    // Quantities go through KV.I and are turned back into strings, while money and
                    // rate fields are copied as the raw response strings.
                    dst.acnt_evlt_remn_indv_tot.Add(new AccountHoldingItem {
                        stk_cd    = code,
                        stk_nm    = nm,
                        evltv_prft= item["pl_amt"]?.ToString(),
                        prft_rt   = item["pl_rt"]?.ToString(),
                        pur_pric  = item["frgn_stk_book_uv"]?.ToString(),
                        cur_prc   = item["now_pric"]?.ToString(),
                        rmnd_qty  = KV.I(item["poss_qty"]?.ToString()).ToString(),
                        sell_alowq= KV.I(item["sell_alowq"]?.ToString()).ToString(),
                        pur_amt   = item["frgn_stk_book_amt"]?.ToString(),
                        evlt_amt  = item["evlt_amt"]?.ToString(),
                        // ust21070 에 해당 필드가 없으므로 0
                        sum_cmsn  = "0",
                        tax       = "0",
                    });
                }
            }

            // ── 매도 미체결(매도중) 수량을 매도가능 수량에서 차감 (증권사와 일치시키기 위함) ──
            if (dst.acnt_evlt_remn_indv_tot.Count > 0) {
                // Any failure in this block keeps the server's sell_alowq values, and the balance
                // is still returned.
                try {
                    UnfilledOrdersResponse unfilled = await GetUnfilledOrders(accNo);
                    // Sums, per stock code, the remaining quantity of every open order whose side
                    // name contains the sell word, e.g. open sells of 3 and 2 on one code give 5.
                    var sellTot = new Dictionary<string, int>();
                    foreach (var od in unfilled.oso) {
                        if ((od.io_tp_nm ?? "").IndexOf("매도", StringComparison.Ordinal) >= 0 && !string.IsNullOrEmpty(od.stk_cd))
                            sellTot[od.stk_cd] = (sellTot.TryGetValue(od.stk_cd, out int p) ? p : 0) + KV.I(od.oso_qty);
                    }
                    foreach (var h in dst.acnt_evlt_remn_indv_tot) {
                        if (sellTot.TryGetValue(h.stk_cd, out int sq) && sq > 0) {
                            // Available equals held quantity minus pending sells, floored at 0,
                            // and replaces sell_alowq only when it is lower. With 10 held, 5
                            // pending and a server value of 8, the result is 5; with a server
                            // value of 4, the 4 stays.
                            int avail = Math.Max(0, KV.I(h.rmnd_qty) - sq);
                            if (avail < KV.I(h.sell_alowq)) h.sell_alowq = avail.ToString();
                        }
                    }
                } catch (Exception ex) { Console.WriteLine("[KiwoomRest] 매도가능수량 미체결 차감 오류: " + ex.Message); }
            }


            return dst;
        }


        // ─────────────────────────────────────────────
        // GetUnfilledOrders — ust21050 (미국주식 미체결내역 조회)
        // ─────────────────────────────────────────────
        public async Task<UnfilledOrdersResponse> GetUnfilledOrders(string accNo) {
            // Empty date, exchange and stock filters with slby_tp 0 are sent, with paging across
            // result_list.
            var body = new JObject {
                ["ord_dt"] = "", ["slby_tp"] = "0", ["stex_tp"] = "", ["stk_cd"] = ""
            };
            var result = new UnfilledOrdersResponse();

            JObject json = await PostAllPagesAsync(URL_US_ACNT, "ust21050", body, "result_list", "GetUnfilledOrders");
            // When no page can be read, an empty response with no orders is returned instead of
            // null, so GetAccountBalance's loop runs zero times.
            if (json == null) return result;

            if (json["result_list"] is JArray list) {
                foreach (var item in list) {
                    int remnq = KV.I(item["ord_remnq"]?.ToString());
                    if (remnq <= 0) continue;                          // 미체결 잔량만 포함

                    string code = KV.Code(item["stk_cd"]?.ToString());
                    string nm = (item["frgn_stk_nm"]?.ToString() ?? "").Trim();
                    if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(nm)) _codeNameCache[code] = nm;
                    string slby = (item["slby_tp"]?.ToString() ?? "").Trim();
                    string slbyNm = (item["slby_tp_nm"]?.ToString() ?? "").Trim();
                    // Without a side name, code 1 maps to sell and 2 to buy. Any other code leaves
                    // it empty, so GetAccountBalance does not count that order as a sell.
                    if (string.IsNullOrEmpty(slbyNm)) slbyNm = slby == "1" ? "매도" : slby == "2" ? "매수" : "";
                    // 시장가(03) 주문은 주문가 0
                    decimal ordPrice = (item["frgn_trde_tp"]?.ToString() ?? "").Trim() == "03" ? 0m : KV.M(item["ord_uv"]?.ToString());

                    // oso_qty holds the remaining quantity and ord_qty the original one. In tm the
                    // colons are removed, e.g. 09:31:05 becomes 093105, and cur_prc is left empty.
                    result.oso.Add(new UnfilledOrderItem {
                        ord_no    = (item["ord_no"]?.ToString() ?? "").Trim(),
                        stk_cd    = code,
                        stk_nm    = nm,
                        ord_qty   = KV.I(item["ord_qty"]?.ToString()).ToString(),
                        ord_pric  = KV.Price(ordPrice),
                        oso_qty   = remnq.ToString(),
                        io_tp_nm  = slbyNm,
                        tm        = (item["ord_time"]?.ToString() ?? "").Replace(":", "").Trim(),
                        cur_prc   = "",
                    });
                }
            }
            return result;
        }



        // ─────────────────────────────────────────────
        // GetTodayRealizedProfit — ust21630 (미국주식 당일 실현손익 조회)
        // ─────────────────────────────────────────────
        public async Task<DailyPnlResponse> GetTodayRealizedProfit(string accNo) {
            // fc_krw_tp 0 is sent with empty filters. The day total comes from the first page, and
            // the detail rows from every page.
            var body = new JObject { ["stex_tp"] = "", ["stk_cd"] = "", ["fc_krw_tp"] = "0" };
            var result = new DailyPnlResponse();

            JObject json = await PostAllPagesAsync(URL_US_ACNT, "ust21630", body, "result_list", "GetTodayRealizedProfit");
            // When no page can be read, the response is returned with its default total and no
            // rows.
            if (json == null) return result;

            // 최상위 tot_tdy_pl_amt(당일실현손익)
            result.tdy_rlzt_pl = KV.Price(KV.M(json["tot_tdy_pl_amt"]?.ToString()));

            if (json["result_list"] is JArray list) {    // result_list 안의 종목 행 파싱
                foreach (var item in list) {
                    // Every row is added without filtering, including rows whose sold quantity is
                    // zero.
                    result.tdy_rlzt_pl_dtl.Add(new DailyPnlItem {
                        stk_cd    = KV.Code(item["stk_cd"]?.ToString()),
                        stk_nm    = (item["stk_nm"]?.ToString() ?? "").Trim(),
                        cntr_qty  = KV.I(item["cntr_sellq"]?.ToString()).ToString(),  // 체결량(매도)
                        buy_uv    = item["avg_buy_uv"]?.ToString(),                    // 평균매수단가(외화)
                        cntr_pric = item["cntr_sella"]?.ToString(),                    // 체결가(외화)
                        tdy_sel_pl= item["tdy_pl_amt"]?.ToString(),                    // 당일매도손익금액
                        pl_rt     = item["pl_rt"]?.ToString(),                          // 손익율
                        cmsn      = item["cmsn"]?.ToString(),                            // 수수료(당일)
                        tax       = item["altx"]?.ToString(),                            // 제세금
                    });
                }
            }
            return result;
        }


        // ─────────────────────────────────────────────
        // SendOrder — ust20000 (매수) / ust20001 (매도) 주문
        // orderType: 1 또는 5=매수, 그 외=매도
        // ─────────────────────────────────────────────
        public async Task<string> SendOrder(string accNo, int orderType, string stockCode, int qty, decimal price, string hogaGb, string orgOrderNo = "") {
            // Order types 1 and 5 are buys sent to ust20000; every other value is a sell sent to
            // ust20001.
            bool isBuy = (orderType == 1 || orderType == 5);
            string apiId = isBuy ? "ust20000" : "ust20001";
            string orderSide = isBuy ? "매수" : "매도";
            stockCode = KV.Code(stockCode);

            // trde_tp: 주문유형 (00=지정가, 03=시장가 등)
            string trdeTp = string.IsNullOrEmpty(hogaGb) ? "00" : hogaGb.Trim().PadLeft(2, '0');
            bool isMarket = (trdeTp == "03");          // 03 = 시장가
            string orderKind = isMarket ? "시장가" : "지정가";

            // 거래소구분은 필수 입력 — 캐시 / 없으면 usa10098 조회로 정확한 값만 사용.
            // 알 수 없으면 추정하지 않고 주문을 중단한다.
            string exchange = await ResolveExchange(stockCode);
            // With no exchange resolved, no request is sent; LastReturnCode STEX lets callers tell
            // this case from a server rejection.
            if (string.IsNullOrEmpty(exchange)) {
                LastReturnMsg  = $"거래소구분(NASDAQ/NYSE/AMEX)을 확인할 수 없는 종목입니다: {stockCode}";
                LastReturnCode = "STEX";
                Console.WriteLine($"[KiwoomRest] {orderSide} 주문 중단 — {LastReturnMsg}");
                return null;
            }

            // Quantity and price are sent as strings, and a market order sends an empty ord_uv.
            var body = new JObject {
                ["stex_tp"]  = exchange,                                   // ★ 거래소구분(필수): NASDAQ/NYSE/AMEX
                ["stk_cd"]   = stockCode,
                ["ord_qty"]  = qty.ToString(),
                // 지정가인 경우에만 가격을 담아 보냄, 시장가는 빈값
                ["ord_uv"]   = isMarket ? "" : KV.Price(price),
                // trde_tp: 00=지정가, 03=시장가
                ["trde_tp"]  = trdeTp,
            };
            // Sell requests also carry an empty stop_pric.
            if (!isBuy) body["stop_pric"] = ""; // 매도 시 스톱가 공백

            Console.WriteLine($"[KiwoomRest] {orderSide} 주문 요청 → api-id:{apiId} 종목:{stockCode}({exchange}) 수량:{qty} 가격:{(isMarket ? "(시장가)" : KV.Price(price))} trde_tp:{trdeTp} 요청body:{body.ToString(Formatting.None)}");
            // Returns the order number on success, or null with the reason left in LastReturnMsg
            // and LastReturnCode.
            return await SendOrderRequest(apiId, body, $"{orderSide}({orderKind})", stockCode);
        }

        // ─────────────────────────────────────────────
        // CancelOrder — ust20003 (미국주식 주문취소)
        // orgOrderNo = 원주문번호 (응답 ord_no)
        // ─────────────────────────────────────────────
        public async Task<string> CancelOrder(string accNo, string orgOrderNo, string stockCode, int qty) {
            // Like SendOrder, stops with STEX and null when the exchange cannot be resolved.
            stockCode = KV.Code(stockCode);
            string exchange = await ResolveExchange(stockCode);
            if (string.IsNullOrEmpty(exchange)) {
                LastReturnMsg  = $"거래소구분을 확인할 수 없는 종목입니다: {stockCode}";
                LastReturnCode = "STEX";
                return null;
            }
            var body = new JObject {
                ["orig_ord_no"] = orgOrderNo,
                ["stex_tp"]     = exchange,            // ★ 거래소구분(필수): NASDAQ/NYSE/AMEX
                ["stk_cd"]      = stockCode,
            };

            Console.WriteLine($"[KiwoomRest] 주문취소 요청 → 원주문번호:{orgOrderNo} 종목:{stockCode}({exchange}) 요청body:{body.ToString(Formatting.None)}");
            // Any non-null result, including an empty order number, becomes "0", so callers get
            // "0" for success and null for failure.
            return await SendOrderRequest("ust20003", body, "주문취소", stockCode) != null ? "0" : null;
        }

        /// <summary>
        /// 미국주식 주문(ust20000/ust20001/ust20003) POST 후 응답 return_code 로 성공/실패를 판정한다.
        /// 성공 시 주문번호, 실패 시 null (LastReturnMsg/LastReturnCode 에 사유 보관).
        /// </summary>
        private async Task<string> SendOrderRequest(string apiId, JObject body, string label, string stockCode) {
            // Unlike PostAsync, the HTTP status is not checked here: a non-success reply with a
            // JSON body is judged by its return_code.
            var req = BuildRequest(HttpMethod.Post, URL_US_ORDR, apiId, body);
            try {
                HttpResponseMessage res = await _http.SendAsync(req);
                string text = await res.Content.ReadAsStringAsync();
                LastRawJson = text;

                JObject json;
                try {
                    json = JObject.Parse(text);
                } catch {
                    // For an unparsable body, the HTTP status is put into the message and also
                    // used as LastReturnCode.
                    LastReturnMsg  = $"HTTP {(int)res.StatusCode} 응답 파싱 불가";
                    LastReturnCode = ((int)res.StatusCode).ToString();
                    Console.WriteLine($"[KiwoomRest] {label} 실패 — HTTP {(int)res.StatusCode} 응답 파싱 불가: {text}");
                    return null;
                }

                // 성공: return_code 0
                string returnCode = (json["return_code"]?.ToString() ?? "-1").Trim();
                string ordNo      = json["ord_no"]?.ToString() ?? "";
                string returnMsg  = json["return_msg"]?.ToString() ?? "";

                // Only the trimmed string 0 is success, and LastReturnCode is cleared so an
                // earlier failure code does not linger.
                if (returnCode == "0") {
                    LastReturnMsg  = returnMsg;
                    LastReturnCode = "";
                    string name = json["stk_nm"]?.ToString();
                    if (!string.IsNullOrEmpty(name)) _codeNameCache[stockCode] = name;
                    Console.WriteLine($"[KiwoomRest] {label} 성공 → 주문번호:{ordNo} 종목:{stockCode} 메시지:{LastReturnMsg}");
                    // The order number is empty when the reply has no ord_no, yet it is still
                    // non-null and so counts as success.
                    return ordNo;
                }

                // 실패
                LastReturnMsg  = returnMsg;
                string retCode = json["msg_cd"]?.ToString() ?? "";
                // msg_cd is preferred as the failure code, and return_code is used when msg_cd is
                // missing or empty.
                LastReturnCode = !string.IsNullOrEmpty(retCode) ? retCode : returnCode;
                Console.WriteLine($"[KiwoomRest] {label} 실패 — HTTP:{(int)res.StatusCode} return_code:{returnCode} msg_cd:{retCode} return_msg:{returnMsg}\r\n  요청body: {body.ToString(Formatting.None)}\r\n  서버응답: {text}");
                return null;
            } catch (Exception ex) {
                LastReturnMsg  = ex.Message;
                // Exceptions set LastReturnCode to EXCEPTION and the message to the exception
                // text.
                LastReturnCode = "EXCEPTION";
                Console.WriteLine($"[KiwoomRest] {label} 예외 — {ex.Message}\r\n  요청body: {body.ToString(Formatting.None)}");
                return null;
            }
        }


        // ─────────────────────────────────────────────
        // GetStockBasicInfo — usa20100 (미국주식 시세)
        // trde_qty 가 비면 acc_trde_qty 로 대체
        // ─────────────────────────────────────────────
        public async Task<JObject> GetStockBasicInfo(string stockCode) {
            // When no exchange is found, an empty object is returned and no quote request is made.
            stockCode = KV.Code(stockCode);
            // 시세 조회는 stex_tp(거래소구분)를 필수로 요구하므로 먼저 거래소구분을 확정한다.
            string stexTp = await ResolveExchange(stockCode);
            if (string.IsNullOrEmpty(stexTp)) {
                return new JObject();
            }
            var body = new JObject { ["stex_tp"] = stexTp, ["stk_cd"] = stockCode };

            // On failure PostAsync returns an empty object, so the volume fallback and name
            // caching below change nothing.
            JObject json = await PostAsync(URL_US_MRKCOND, "usa20100", body, "GetStockBasicInfo");

            // trde_qty 가 없으면 누적거래량(acc_trde_qty)으로 대체
            if (json["trde_qty"] == null && json["acc_trde_qty"] != null)
                json["trde_qty"] = json["acc_trde_qty"];

            // 종목명 캐시 업데이트
            string nm = json["stk_nm"]?.ToString();
            if (!string.IsNullOrEmpty(nm)) _codeNameCache[stockCode] = nm;

            return json;
        }


        // ─────────────────────────────────────────────
        // GetStockPrice — usa10100 (미국주식 종목정보)
        // ─────────────────────────────────────────────
        public async Task<JObject> GetStockPrice(string stockCode) {
            // Unlike the order and basic-quote paths, this does not call ResolveExchange; it sends
            // whatever UsExchange.Get returns for the code.
            stockCode = KV.Code(stockCode);
            var body = new JObject { ["stex_tp"] = UsExchange.Get(stockCode), ["stk_cd"] = stockCode };
            JObject info = await PostAsync(URL_US_STKINFO, "usa10100", body, "GetStockPrice");

            // 응답 stex_tp 가 있으면 거래소 캐시에 기록
            string newStex = info["stex_tp"]?.ToString();
            // An exchange in the response updates the cache; UsExchange.Set normalises it and
            // ignores names it does not know.
            if (!string.IsNullOrEmpty(newStex))
                UsExchange.Set(stockCode, newStex);

            // Returns the raw response, or an empty object on failure; GetStockName reads stk_nm
            // or stk_enm from it.
            return info;
        }

        /// <summary>미국 종목명 조회(캐시 우선 → GetStockPrice 응답의 stk_nm / stk_enm).
        /// 찾지 못하면 입력 코드를 그대로 반환한다.</summary>
        public async Task<string> GetStockName(string stockCode) {
            // The cache is checked with the KV.Code form of the code, and a hit costs no request.
            stockCode = KV.Code(stockCode);
            // 최우선: 캐시(보유종목·미체결 파싱 시 시드된 실제 명칭)
            if (_codeNameCache.TryGetValue(stockCode, out string cached)) return cached;

            try {
                JObject row = await GetStockPrice(stockCode);
                // 종목명(stk_nm) / 영어명(stk_enm)
                string name = row["stk_nm"]?.ToString() ?? row["stk_enm"]?.ToString() ?? "";
                if (!string.IsNullOrEmpty(name)) _codeNameCache[stockCode] = name;
                // When no name is found, nothing is cached and the KV.Code form of the input is
                // returned.
                return string.IsNullOrEmpty(name) ? stockCode : name;
            } catch (Exception ex) {
                Console.WriteLine("[KiwoomRest] GetStockName 오류: " + ex.Message);
                return stockCode;
            }

        }


        /// <summary>외부에서 조회·갱신한 종목명을 캐시에 기록(다음 조회부터 즉시 반환).</summary>
        public void SetCodeNameCache(string code, string name) {
            // The key goes through KV.Code so that GetStockName and GetCachedCodeName find it; a
            // later response parse may overwrite the name.
            _codeNameCache[KV.Code(code)] = name;
        }

        /// <summary>캐시에 저장된 종목명 즉시 조회(없으면 입력 코드 그대로)</summary>
        public string GetCachedCodeName(string code) {
            code = KV.Code(code);
            // Reads the cache only and never sends a request; a miss returns the KV.Code form of
            // the code.
            return _codeNameCache.TryGetValue(code, out var nm) ? nm : code;
        }

        // ─────────────────────────────────────────────
        // GetMarketCodeList — usa10099 (미국주식 코드리스트조회) 연속조회 지원
        // ─────────────────────────────────────────────

        // 최근 응답 원본 JSON
        public string LastRawJson { get; private set; } = "";
        /// <summary>
        /// LastReturnMsg and LastReturnCode are written by the order, cancel and exchange-check
        /// paths and reflect the most recent such call on this instance.
        /// </summary>
        public string LastReturnMsg { get; private set; } = "";
        public string LastReturnCode { get; private set; } = "";

        // 종목명 캐시 (code → name)
        private readonly Dictionary<string, string> _codeNameCache = new Dictionary<string, string>();

        /// <summary>
        /// 시장 코드리스트 전체 페이지를 끝까지 받아 단일 JObject로 반환 (list[] 합산).
        /// </summary>
        public async Task<JObject> GetMarketCodeList(string market) {
            // Pages through the list field with a 200-page cap instead of the default 50. At the
            // cap, the 250 ms pauses alone add roughly 50 seconds.
            var body = new JObject { ["stex_tp"] = market };
            JObject result = await PostAllPagesAsync(URL_US_STKINFO, "usa10099", body, "list", "GetMarketCodeList", maxPages: 200);
            // Never returns null: if no page can be read, an empty object is returned.
            return result ?? new JObject();
        }
    }
}
