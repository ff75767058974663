/*
 * Wraps a REST service and a WebSocket service behind methods that return at once and report their
 * results later through events raised on the UI thread. Login runs the REST sign-in, reads the
 * account number, opens the socket with the access token, subscribes to order notifications and
 * then loads the condition list with timed retries. Condition, order, live-price and code-list
 * calls start background tasks that share the two service objects; condition registrations are
 * serialized by a semaphore and followed by a debounced reconfirm. A socket disconnect, or a token
 * found by a five-minute timer to be within 30 minutes of expiry, leads to a fresh login,
 * reconnect and resubscribe. Both paths run only while auto reconnect is on and the clock is
 * inside the weekly active window, and a shared _reconnecting flag keeps them from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolriRa
{
    /// <summary>
    /// KiwoomApiAdapter
    /// - 구 ActiveX(QAxWidget.OpenAPI) 방식의 KiwoomApiAdapter를
    ///   REST + WebSocket으로 치환
    /// - MainForm에서 기존 코드 변경 없이 교체 가능
    /// </summary>
    public class KiwoomApiAdapter
    {
        /// <summary>Global Kiwoom은 장중에만 동작 — 월 10:00 ~ 토 10:00.
        /// 일요일은 전일 자정 종료, 월요일은 10시 시작, 그 외 평일·토요일 새벽은 24시간 동작.
        /// 토요일 10시 이후는 운영시간 외.</summary>
        private const int ACTIVE_HOUR_BOUNDARY = 10;
        /// <summary>
        /// Used only in the user-facing messages, so it must be kept in step with the hour checks
        /// below by hand.
        /// </summary>
        private const string ACTIVE_HOURS_TEXT = "월 10:00 ~ 토 10:00";
        /// <summary>
        /// Uses local machine time. For example, Monday 09:59 gives Hour 9 and false, Monday 10:00
        /// gives true, Saturday 09:30 gives true, Saturday 10:00 gives false, and any Sunday hour
        /// gives false.
        /// </summary>
        private static bool IsWithinActiveHours()
        {
            var now = DateTime.Now;
            switch (now.DayOfWeek)
            {
                case DayOfWeek.Sunday:   return false;
                case DayOfWeek.Monday:   return now.Hour >= ACTIVE_HOUR_BOUNDARY;
                case DayOfWeek.Saturday: return now.Hour <  ACTIVE_HOUR_BOUNDARY;
                default:                 return true;   // Tue ~ Fri 24h
            }
        }

        /// <summary>
        /// Read by the reconnect loop and the token timer on their own threads, which is why the
        /// backing field is volatile; turning it off stops a running loop at its next pass.
        /// </summary>
        public bool AutoReconnectEnabled
        {
            get { return _autoReconnect; }
            set { _autoReconnect = value; }
        }

        /// <summary>
        /// Exposes the shared socket service so callers can attach to its events directly; it is
        /// the same instance the adapter reconnects.
        /// </summary>
        public KiwoomWebSocketService Ws { get { return _ws; } }

        public event EventHandler<KiwoomEventConnectArgs> OnEventConnect;
        public event EventHandler<KiwoomReceiveMsgArgs>   OnReceiveMsg;

        /// <summary>
        /// When set and its handle exists, every event and status message is marshalled to this
        /// control's thread; until then they fire on whatever thread produced them.
        /// </summary>
        System.Windows.Forms.Control _uiControl;
        public void SetUiControl(System.Windows.Forms.Control control) { _uiControl = control; }

        /// <summary>
        /// Holds the keys, access token, expiry and the code-name cache used by every login, order
        /// and lookup below.
        /// </summary>
        readonly KiwoomRestService    _rest = new KiwoomRestService();
        readonly KiwoomWebSocketService _ws = new KiwoomWebSocketService();

        string _userName = "", _userId = "", _accList = "";
        /// <summary>
        /// Starts with a count of one, so at most one condition registration sequence runs at a
        /// time and the rest queue in arrival order.
        /// </summary>
        readonly System.Threading.SemaphoreSlim _condRegLock = new System.Threading.SemaphoreSlim(1, 1);

        /// <summary>
        /// Wires socket events once per instance: a received list flips the flag polled by the
        /// retry loop, status changes become OnReceiveMsg, and disconnects start the reconnect loop
        /// without awaiting it.
        /// </summary>
        public KiwoomApiAdapter()
        {
            _ws.OnReceiveConditionList += (s, items) => {
                _conditionListReceived = true;
                Console.WriteLine("[Adapter] OnReceiveConditionList: " + items.Count + "개");
            };
            _ws.OnConnectionStatus += (s, e) => {
                FireOnUI(() => OnReceiveMsg?.Invoke(this, new KiwoomReceiveMsgArgs {
                    sRQName = "WebSocket",
                    sTrCode = e.IsConnected ? "연결" : (e.IsError ? "오류" : "끊김"),
                    sMsg    = e.Message
                }));
            };
            // 연결 끊김 감지 → 자동매매 ON 상태면 루프 시작
            _ws.OnDisconnected += (s, reason) => StartReconnectLoopAsync(reason);
        }

        /// <summary>WebSocket 이벤트를 UI 스레드에서 발생 (ProcessMessage는 background thread)</summary>
        void FireOnUI(Action action)
        {
            // Before the control's handle exists, BeginInvoke cannot be used, so the action runs
            // on the caller's thread instead.
            if (_uiControl != null && _uiControl.IsHandleCreated)
            {
                // BeginInvoke queues the action and returns without waiting, so background loops
                // are never held up by the UI.
                if (_uiControl.InvokeRequired)
                    _uiControl.BeginInvoke(action);
                else
                    action();
            }
            else
            {
                action(); // fallback (UI control 미설정 시)
            }
        }

        // ──────────────────────────────────────────
        // 로그인
        // ──────────────────────────────────────────
        public async Task CommConnectAsync(string appKey, string secretKey)
        {
            // Any exception, from the REST or socket layer, is reported as ReturnCode -1 with the
            // exception message instead of escaping to the caller.
            try
            {
                var err = await _rest.Login(appKey, secretKey);
                if (err != null)
                {
                    // Values are copied into locals before the lambda, so the deferred UI call
                    // reports the code as it was at failure time.
                    string msg = err; int code = _rest.LoginReturnCode;
                    FireOnUI(() => OnEventConnect?.Invoke(this, new KiwoomEventConnectArgs { ReturnCode = code, ReturnMsg = msg }));
                    return;
                }

                // An empty or null answer leaves the previous account string in place instead of
                // clearing it.
                var accNo = await _rest.GetAccountNumber();
                if (!string.IsNullOrEmpty(accNo)) _accList = accNo;

                Console.WriteLine("[Adapter] WebSocket 연결 시작 (AccessToken 사용)");
                // A failed socket connect is only logged; login still reports success with
                // ReturnCode 0 below, and real-time features stay off.
                if (!await _ws.ConnectAsync(_rest.AccessToken))
                {
                    Console.WriteLine("[Adapter] WebSocket 접속허용 실패 — 실시간 기능 사용 불가");
                }
                else
                {
                    await _ws.SubscribeOrderNotify(_accList);
                    Console.WriteLine("[Adapter] 주문/체결 실시간 구독 완료 (type:F5)");
                }

                // The timer starts after the success event, so its first expiry check comes five
                // minutes after login.
                FireOnUI(() => OnEventConnect?.Invoke(this, new KiwoomEventConnectArgs { ReturnCode = 0 }));
                StartTokenRefreshTimer();

                // WebSocket 연결 완료 후 조건식 로드
                if (_ws.IsConnected)
                    RequestConditionWithRetryAsync();  // 조건식은 별도 태스크로 실행
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                FireOnUI(() => OnEventConnect?.Invoke(this, new KiwoomEventConnectArgs { ReturnCode = -1, ReturnMsg = msg }));
            }
        }

        /// <summary>
        /// ACCLIST and ACCNO return the same single account string; any unknown tag yields an empty
        /// string rather than null.
        /// </summary>
        public string GetLoginInfo(string tag)
        {
            switch (tag)
            {
                case "USER_NAME": return _userName;
                case "USER_ID":   return _userId;
                case "ACCLIST":
                case "ACCNO":     return _accList;
                default:          return "";
            }
        }

        // ──────────────────────────────────────────
        // 조건식
        // ──────────────────────────────────────────
        public int GetConditionLoad()
        {
            // Starts the load without awaiting it and returns 1 at once; the list arrives later
            // through the socket service's condition-list event.
            LoadConditionsAsync();
            return 1;
        }

        /// <summary>
        /// Timeline when nothing answers: up to 5 s of polling, a 2 s pause, a second request and a
        /// 3 s wait, so roughly 10 s pass before the empty list is fired; a reply at any poll ends
        /// the method early.
        /// </summary>
        async Task RequestConditionWithRetryAsync()
        {
            // Reset before sending, so a reply from an earlier request cannot satisfy this round.
            _conditionListReceived = false;
            Console.WriteLine("[Adapter] GCNSRLST 1차 요청");
            await _ws.RequestConditionList();

            // 5초 대기 (100ms × 50)
            for (int i = 0; i < 50; i++)
            {
                if (_conditionListReceived) return;
                await Task.Delay(100);
            }

            if (!_conditionListReceived)
            {
                Console.WriteLine("[Adapter] GCNSRLST 응답 없음 → 2초 후 재시도");
                await Task.Delay(2000);
                // The second request is skipped if the socket dropped during the wait; the empty
                // list is sent either way.
                if (_ws.IsConnected && !_conditionListReceived)
                {
                    Console.WriteLine("[Adapter] GCNSRLST 2차 요청");
                    await _ws.RequestConditionList();
                    await Task.Delay(3000);
                }
                if (!_conditionListReceived)
                {
                    Console.WriteLine("[Adapter] GCNSRLST 응답 없음 — 조건식 없이 동작");
                    // Sent through the UI dispatcher so listeners always get a list event, even an
                    // empty one, and can continue without conditions.
                    FireOnUI(() => _ws.FireEmptyConditionList());
                }
            }
        }

        async Task LoadConditionsAsync()
        {
            // Also reset in RequestConditionWithRetryAsync; here it matters on the disconnected
            // branch, which fires an empty list straight away.
            _conditionListReceived = false;
            Console.WriteLine("[Adapter] LoadConditionsAsync IsConnected=" + _ws.IsConnected);
            if (_ws.IsConnected)
            {
                // GCNSRLST 응답 대기
                await RequestConditionWithRetryAsync();
            }
            else
            {
                Console.WriteLine("[Adapter] WebSocket 미연결 — 조건식 로드 불가");
                // 연결 실패 시에도 빈 리스트 전송
                FireOnUI(() => _ws.FireEmptyConditionList());
            }
        }

        // ──────────────────────────────────────────
        // 조건검색
        // ──────────────────────────────────────────
        public int SendCondition(string condName, int condIndex, int searchType)
        {
            // Returns 1 immediately; registration runs in the background and its errors are not
            // seen by the caller.
            SendConditionAsync(condName, condIndex, searchType);
            return 1;
        }

        async Task SendConditionAsync(string condName, int condIndex, int searchType)
        {
            // Waits for the semaphore asynchronously, so queued registrations do not block
            // threads; the finally below releases it even when a request throws.
            await _condRegLock.WaitAsync();
            try
            {
                // Only the first registration after construction pays the 1.5 s wait; later ones
                // skip straight to the requests.
                if (!_condWarmupDone)
                {
                    await Task.Delay(1500);
                    _condWarmupDone = true;
                }

                // Issued before the subscribe call, with 120 ms between and 180 ms after, so
                // back-to-back registrations are spaced at least about 300 ms apart under the
                // lock.
                await _ws.RequestConditionData(condIndex, "N", "");
                await Task.Delay(120);

                Console.WriteLine("[Adapter] GCNSRREQ 요청 condIndex=" + condIndex + " condName=" + condName);
                await _ws.SubscribeCondition(condIndex, condName);
                await Task.Delay(180);

                // 응답 누락 대비: 백그라운드 확인 재등록
                ScheduleReconfirm();
            }
            finally
            {
                _condRegLock.Release();
            }
        }

        // ──────────────────────────────────────────
        // 확인 재등록 (응답 누락 대비)
        // ──────────────────────────────────────────
        private void ScheduleReconfirm()
        {
            // Cancelling the previous token debounces reconfirms: registrations at 0 s, 1 s and 2
            // s lead to a single reconfirm about 3 s after the last one.
            try { _reconfirmCts?.Cancel(); } catch { }
            var cts = new System.Threading.CancellationTokenSource();
            _reconfirmCts = cts;

            // Runs on the thread pool and is not awaited, so the lock in SendConditionAsync is
            // released without waiting for the 3 s delay.
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    await System.Threading.Tasks.Task.Delay(3000, cts.Token);
                    if (!cts.IsCancellationRequested)
                        await _ws.ReconfirmConditionsAsync();
                }
                catch (System.Threading.Tasks.TaskCanceledException) { /* 새 등록 발생으로 취소 */ }
                catch (Exception ex) { Console.WriteLine("[Adapter] 확인 재등록 예외: " + ex.Message); }
            });
        }

        /// <summary>
        /// Not taken under the registration lock, so a stop can reach the socket while a
        /// registration sequence is still in progress.
        /// </summary>
        public void SendConditionStop(string condName, int condIndex)
        {
            _ws.UnsubscribeCondition(condIndex, condName);
        }

        // ──────────────────────────────────────────
        // 주문
        // 인수: rqName, accNo, orderType(3·4=취소 요청, 그 외=일반 주문), stockCode, qty, price, hogaGb, orgOrderNo
        // 체결은 비동기 → WebSocket으로 들어옴
        // 주문번호가 반환되면 "주문성공", 아니면 "주문실패"
        // ──────────────────────────────────────────
        public KiwoomRestService Rest => _rest;
        /// <summary>
        /// Returns 0 at once; success or failure is delivered later as an OnReceiveMsg event tagged
        /// "주문" carrying the request name passed in here.
        /// </summary>
        public int SendOrder(string rqName, string accNo, int orderType, string stockCode, int qty, decimal price, string hogaGb, string orgOrderNo)
        {
            SendOrderAsync(rqName, accNo, orderType, stockCode, qty, price, hogaGb, orgOrderNo);
            return 0;
        }

        async Task SendOrderAsync(string rqName, string accNo, int orderType, string stockCode, int qty, decimal price, string hogaGb, string orgOrderNo)
        {
            string response;
            // Types 3 and 4 take the cancel path, which uses only the account, original order
            // number, code and quantity; price and hoga are not sent.
            if (orderType == 3 || orderType == 4)
            {
                response = await _rest.CancelOrder(accNo, orgOrderNo, stockCode, qty);
            }
            else
            {
                response = await _rest.SendOrder(accNo, orderType, stockCode, qty, price, hogaGb, orgOrderNo);
            }
            // Read right after the awaited call, so they describe this request as long as no other
            // REST call finished in between on the shared service.
            string retMsg = _rest.LastReturnMsg;
            string retCode = _rest.LastReturnCode;

            // 주문번호가 있으면 성공, 없으면 실패
            string resultMsg;
            // For example, response "123" with retMsg "ok" gives "주문성공[123] ok"; a null response
            // with code "E1" and message "fail" gives "주문실패 [E1] fail".
            if (response != null)
                resultMsg = "주문성공[" + response + "]" + (string.IsNullOrEmpty(retMsg) ? "" : " " + retMsg);
            else
            {
                string codeTag = string.IsNullOrEmpty(retCode) ? "" : "[" + retCode + "] ";
                resultMsg = "주문실패 " + codeTag + retMsg;
            }

            FireOnUI(() => OnReceiveMsg?.Invoke(this, new KiwoomReceiveMsgArgs
            {
                sRQName = rqName,
                sTrCode = "주문",
                sMsg    = resultMsg
            }));
        }

        // ──────────────────────────────────────────
        // 실시간 시세 등록 (수동 조건검색 후 시세 수신용)
        // ──────────────────────────────────────────
        public int SetRealReg(string codeList, string fids, string optType)
        {
            // An empty list returns 0 without subscribing; a trailing ';' produces an empty last
            // entry, which is skipped for the exchange lookup but still passed to the
            // subscription.
            if (string.IsNullOrEmpty(codeList)) return 0;
            string[] codes = codeList.Split(';');
            // US 거래소 조회 백그라운드 실행 (fire & forget)
            SetRealRegAsync(codes);
            return 0;
        }

        async Task SetRealRegAsync(string[] codes)
        {
            try
            {
                // US 심볼은 WS 구독 전에 UsExchange를 먼저 채운다.
                foreach (var raw in codes)
                {
                    // Lookups run one after another and are awaited, so every exchange entry is
                    // filled before the subscription call reads it.
                    string sym = KV.Code(raw);
                    if (!string.IsNullOrEmpty(sym) && string.IsNullOrEmpty(UsExchange.Get(sym)))
                        await _rest.ResolveExchange(sym);
                }
                await _ws.SubscribeRealPriceList(codes);
            }
            catch (Exception ex) { Console.WriteLine("[Adapter] SetRealReg 예외: " + ex.Message); }
        }

        // ──────────────────────────────────────────
        // 종목 마스터 (REST API로 조회 — 비동기, 캐시 우선)
        // ──────────────────────────────────────────
        public string GetMasterCodeName(string stockCode)
        {
            // Cache-only and synchronous: it never goes to the network, so an unknown code returns
            // whatever the cache gives for a miss.
            string code = KV.Code(stockCode);
            return _rest.GetCachedCodeName(code);
        }

        public async Task<string> GetMasterCodeNameAsync(string stockCode)
        {
            string code = KV.Code(stockCode);
            var cached = _rest.GetCachedCodeName(code);
            // A cached value equal to the code itself is treated as a miss, and only then is the
            // name fetched over REST.
            if (cached != code) return cached;
            return await _rest.GetStockName(code);
        }

        public string GetCodeListByMarket(string market)
        {
            // Returns an empty string immediately; the real list reaches the caller through
            // OnCodeListLoaded.
            LoadCodeListAsync(market);
            return "";
        }

        // 코드 목록 로드 완료 이벤트 → MainForm 콤보 갱신용
        public event EventHandler<KiwoomCodeListLoadedArgs> OnCodeListLoaded;

        async Task LoadCodeListAsync(string market)
        {
            var result = await _rest.GetMarketCodeList(market);
            var list   = result["list"] as JArray;
            string mktName = UsExchange.Name(market);
            // A missing or empty array is logged with the response's top-level keys and raises no
            // event, so listeners see nothing for that market.
            if (list == null || list.Count == 0)
            {
                Console.WriteLine("[Adapter] GetMarketCodeList market=" + mktName + " 응답에 종목 배열 없음. 키: " + string.Join(",", result.Properties().Select(p => p.Name)));
                return;
            }

            var items = new List<CodeListItem>();
            foreach (JToken token in list)
            {
                var item = token as JObject;
                if (item == null) continue;
                string code = KV.Code(item["stk_cd"]?.ToString());
                if (string.IsNullOrEmpty(code)) continue;
                string name = item["stk_nm"]?.ToString();
                // Name falls back from stk_nm to stk_enm and then to the code, so every added item
                // has a non-empty name.
                if (string.IsNullOrEmpty(name)) name = item["stk_enm"]?.ToString() ?? code;
                string exCode = item["stex_tp"]?.ToString();
                bool   isEtf  = "Y".Equals(item["isEtf"]?.ToString(), StringComparison.OrdinalIgnoreCase);
                // Each code's exchange and name are cached as a side effect, which later lets
                // SetRealRegAsync skip the lookup and GetMasterCodeName answer from cache.
                UsExchange.Set(code, string.IsNullOrEmpty(exCode) ? market : exCode);
                _rest.SetCodeNameCache(code, name);
                items.Add(new CodeListItem { Code = code, Name = name, IsEtf = isEtf });
            }
            Console.WriteLine("[Adapter] GetMarketCodeList " + mktName + " " + items.Count + "개 로드 완료");

            FireOnUI(() => OnCodeListLoaded?.Invoke(this, new KiwoomCodeListLoadedArgs { Market = mktName, Items = items }));
        }

        // ──────────────────────────────────────────
        // 자동 재연결 루프 (토큰·구독 복구)
        // OnDisconnected 수신 시 호출. _autoReconnect=true + 운영시간 중일 때만 동작.
        // ──────────────────────────────────────────
        bool _reconnecting;
        /// <summary>
        /// Set only through AutoReconnectEnabled; both the reconnect loop and the token check
        /// return early while it is false.
        /// </summary>
        private volatile bool _autoReconnect;
        private System.Threading.Timer _tokenRefreshTimer;
        /// <summary>
        /// 5 × 60 × 1000 = 300,000 ms, so expiry is checked every five minutes; with a 30-minute
        /// margin a refresh starts when 30 or fewer minutes remain.
        /// </summary>
        private const int TOKEN_REFRESH_CHECK_MS = 5 * 60 * 1000;  // 5분마다 토큰 만료 체크
        private const int TOKEN_REFRESH_MARGIN_MIN = 30;           // 만료 30분 전에 사전 갱신

        // 조건식 응답 대기 상태
        private bool _conditionListReceived = false;
        /// <summary>
        /// Once set it stays true for the life of the adapter, including across reconnects.
        /// </summary>
        private bool _condWarmupDone = false;
        // 확인 재등록 — SendConditionAsync마다 최신 값으로 갱신
        private System.Threading.CancellationTokenSource _reconfirmCts;

        /// <summary>
        /// The early returns keep a second disconnect from starting a parallel loop; the flag is
        /// cleared only in finally, whichever way the loop ends.
        /// </summary>
        private async Task StartReconnectLoopAsync(string reason)
        {
            if (!_autoReconnect) return;
            if (_reconnecting) return;
            _reconnecting = true;
            try
            {
                // 운영시간 외: 자동 재연결 시도하지 않고 알림 후 재로그인 안내
                if (!IsWithinActiveHours())
                {
                    string outMsg = "WebSocket 연결이 끊어졌습니다.\n"
                                  + "사유: " + reason + "\n\n"
                                  + "현재 운영시간(" + ACTIVE_HOURS_TEXT + ") 외라서\n"
                                  + "자동 재연결을 진행하지 않습니다.\n\n"
                                  + "다시 사용하시려면 [키움 로그인] 버튼을 눌러 재로그인 해주세요.";
                    PostStatus("끊김", "운영시간 외(" + ACTIVE_HOURS_TEXT + ") — 자동 재연결 안 함");
                    ShowDisconnectWarning("WebSocket 연결 끊김 (운영시간 외)", outMsg);
                    return;   // finally에서 _reconnecting=false
                }

                PostStatus("재연결", "자동 재연결 시작 — 사유: " + reason);

                // Backoff by attempt: 3, 5, 10, 20, 30 and then 60 s for every attempt from the
                // sixth on; the loop has no attempt limit and ends only on success, auto reconnect
                // off, or the window closing.
                int[] delaysSec = { 3, 5, 10, 20, 30, 60 };
                int attempt = 0;
                while (true)
                {
                    if (!_autoReconnect) { PostStatus("끊김", "자동매매 중지 상태 — 재연결 루프 중단"); return; }
                    // 재시도 직전에도 운영시간 재확인 (루프 도중 운영시간 마감 시 중단)
                    if (!IsWithinActiveHours())
                    {
                        string outMsg = "재연결 시도 중 운영시간이 종료되어 중단합니다.\n\n"
                                      + "다시 사용하시려면 [키움 로그인] 버튼을 눌러 재로그인 해주세요.";
                        PostStatus("끊김", "운영시간 종료 — 재연결 루프 중단");
                        ShowDisconnectWarning("WebSocket 재연결 중단 (운영시간 외)", outMsg);
                        return;
                    }
                    attempt++;
                    // Attempt 1 reads index 0 (3 s); attempt 9 reads Math.Min(8, 5) = 5 (60 s).
                    int delay = delaysSec[Math.Min(attempt - 1, delaysSec.Length - 1)];
                    PostStatus("재연결", "시도 #" + attempt + " — " + delay + "초 대기");
                    await Task.Delay(delay * 1000);

                    try
                    {
                        // Without stored keys the old access token is reused for the socket
                        // connect instead of logging in again.
                        if (!string.IsNullOrEmpty(_rest.AppKey) && !string.IsNullOrEmpty(_rest.SecretKey))
                        {
                            var err = await _rest.Login(_rest.AppKey, _rest.SecretKey);
                            // continue skips the socket step and goes back to the checks and the
                            // next delay.
                            if (err != null) { PostStatus("오류", "재연결 시도 #" + attempt + " 토큰 갱신 실패: " + err); continue; }
                        }
                        if (!await _ws.ConnectAsync(_rest.AccessToken))
                        {
                            PostStatus("오류", "재연결 시도 #" + attempt + " WebSocket 연결 실패");
                            continue;
                        }
                        // Restores earlier subscriptions on the new socket before success is
                        // reported.
                        await _ws.ResubscribeAllAsync();
                        PostStatus("연결", "자동 재연결 성공 (#" + attempt + ")");
                        return;
                    }
                    catch (Exception ex) { PostStatus("오류", "재연결 시도 #" + attempt + " 예외: " + ex.Message); }
                }
            }
            finally { _reconnecting = false; }
        }

        /// <summary>운영시간 외 자동 재연결 중단 시 사용자 알림 창을 띄운다.
        /// UI 스레드(창이 없으면 STA 스레드)에서 MessageBox를 호출한다.</summary>
        private void ShowDisconnectWarning(string title, string body)
        {
            // Posted to the UI thread without waiting, so the reconnect loop does not block; a
            // second UI thread corrupts Mono's drawing. Without a window, its own STA thread is used.
            if (_uiControl != null && _uiControl.IsHandleCreated)
            {
                // Not awaited, so the loop returns at once while the box stays open.
                _uiControl.BeginInvoke(new Action(() => System.Windows.Forms.MessageBox.Show(body, title,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning)));
                return;
            }
            var t = new System.Threading.Thread(() =>
            {
                try
                {
                    System.Windows.Forms.MessageBox.Show(
                        body,
                        title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                catch (Exception ex) { Console.WriteLine("[Adapter] ShowDisconnectWarning 예외: " + ex.Message); }
            });
            // MessageBox needs an STA thread; as a background thread it does not keep the process
            // alive if the app exits while the box is open.
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        // ──────────────────────────────────────────
        // 토큰 만료 사전 갱신 (만료 30분 전 사전갱신)
        // ──────────────────────────────────────────
        void StartTokenRefreshTimer()
        {
            // Disposing the old timer first means repeated logins leave only one timer running.
            _tokenRefreshTimer?.Dispose();
            _tokenRefreshTimer = new System.Threading.Timer(_ => CheckTokenExpiry(), null,
                TOKEN_REFRESH_CHECK_MS, TOKEN_REFRESH_CHECK_MS);
        }

        /// <summary>
        /// async void because the timer callback cannot await; the outer catch keeps exceptions
        /// from escaping onto the timer thread.
        /// </summary>
        private async void CheckTokenExpiry()
        {
            try
            {
                if (!_autoReconnect) return;
                if (!IsWithinActiveHours()) return;
                // Skips the round while a reconnect is running, since that path already logs in
                // again.
                if (_reconnecting) return;

                var expiresAt = _rest.TokenExpiresAt;
                // A null expiry means no expiry time is known and no early refresh is done.
                if (expiresAt == null) return;

                // For example, 29.6 minutes left passes the margin check and is shown as 29 by the
                // int cast; 31 minutes returns here.
                double minutesLeft = (expiresAt.Value - DateTime.Now).TotalMinutes;
                if (minutesLeft > TOKEN_REFRESH_MARGIN_MIN) return;

                PostStatus("재연결", "토큰 만료 " + (int)minutesLeft + "분 전 — 사전 갱신 시작");

                // 재연결 라운드 전체를 _reconnecting으로 보호 (StartReconnectLoopAsync와 동일한 가드)
                _reconnecting = true;
                bool wsLost = false;
                try
                {
                    var err = await _rest.Login(_rest.AppKey, _rest.SecretKey);
                    // On failure the finally only clears the guard; the current socket stays open
                    // with its old token.
                    if (err != null) { PostStatus("오류", "토큰 사전 갱신 실패: " + err); return; }

                    // The old socket is closed first and given 500 ms before reconnecting with the
                    // new token. If the new socket fails, the reconnect loop takes over once this
                    // round has released the guard, since the closed socket raises no disconnect.
                    _ws.Disconnect();
                    await Task.Delay(500);
                    if (!await _ws.ConnectAsync(_rest.AccessToken))
                    { PostStatus("오류", "토큰 사전 갱신 후 WS 재연결 실패"); wsLost = true; return; }
                    await _ws.ResubscribeAllAsync();

                    PostStatus("연결", "토큰 사전 갱신 + 구독 복구 완료 (다음 만료: " + _rest.TokenExpiresAt + ")");
                }
                finally { _reconnecting = false; if (wsLost) StartReconnectLoopAsync("토큰 사전 갱신 후 WS 재연결 실패"); }
            }
            catch (Exception ex) { Console.WriteLine("[Adapter] CheckTokenExpiry 예외: " + ex.Message); }
        }

        /// <summary>
        /// Logs in with the stored keys and, on success, connects the socket with an approval key
        /// rather than the access token; it does not resubscribe and is not gated by the hour
        /// window or the auto reconnect flag.
        /// </summary>
        public async Task RefreshTokenIfNeeded()
        {
            var err = await _rest.Login(AppKeyPublic, SecretKeyPublic);
            if (err == null)
            {
                var approvalKey = await _rest.GetApprovalKey();
                await _ws.ConnectAsync(approvalKey);
            }
        }

        // appKey, secretKey는 KiwoomRestService 내부에서 보관
        private string AppKeyPublic { get { return _rest.AppKey; } }
        /// <summary>
        /// Private pass-throughs to the keys kept inside the REST service, so the adapter holds no
        /// copy of its own.
        /// </summary>
        private string SecretKeyPublic { get { return _rest.SecretKey; } }

        /// <summary>
        /// All reconnect and token messages share sRQName "WebSocket" and differ by the state word
        /// in sTrCode, so listeners can tell them from order replies.
        /// </summary>
        private void PostStatus(string trCode, string msg)
        {
            FireOnUI(() => OnReceiveMsg?.Invoke(this, new KiwoomReceiveMsgArgs
            {
                sRQName = "WebSocket", sTrCode = trCode, sMsg = msg
            }));
        }
    }
}
