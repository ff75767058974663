/*
 * Keeps one WebSocket session open for condition searches, real-time prices and order
 * notifications. ConnectAsync opens the socket with a bearer header, starts a background receive
 * loop, sends a LOGIN packet and polls for up to ten seconds for a successful LOGIN reply before
 * it starts a watchdog timer. Every outgoing request goes through Send, which serializes writes
 * with a semaphore and drops messages while the socket is not open. The receive loop assembles
 * frames into JSON text, stamps the last-receive time the watchdog reads, and dispatches on trnm
 * to parsers that raise typed events. Registered conditions, price codes and the order account are
 * remembered so ResubscribeAllAsync can replay them after the caller reconnects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace SolriRa
{
    /// <summary>
    /// 조건식검색/실시간시세/주문체결 수신용 WebSocket.
    /// - 접속 URL: wss://api.kiwoom.com:10000/api/websocket
    /// - 접속 시 LOGIN 패킷으로 {"trnm":"LOGIN","token":"<접근토큰>"} 전송해야 함
    /// - 이후 모든 패킷은 trnm 필드로 구분되는 JSON 문자열
    /// </summary>
    public class KiwoomWebSocketService
    {
        /// <summary>
        /// Read once when the type initializes, so an environment variable set later in the process
        /// has no effect. Without the variable, the built-in endpoint is used.
        /// </summary>
        private static readonly string WS_URL = Environment.GetEnvironmentVariable("KIWOOM_WS_URL") ?? "wss://api.kiwoom.com:10000/api/websocket";

        /// <summary>
        /// Replaced on every ConnectAsync call. ReceiveLoop compares its own socket with this field
        /// to tell whether it still owns the session.
        /// </summary>
        private ClientWebSocket _ws;
        private CancellationTokenSource _cts;
        private string _accessToken;   // 접근토큰
        /// <summary>
        /// Set only by a LOGIN reply with return_code 0 in ParseJsonMessage. It is cleared when a
        /// connect starts and when the current socket's receive loop ends, and ConnectAsync polls
        /// it.
        /// </summary>
        private bool _isLoggedIn;

        // 마지막 수신 시각을 계속 추적해두었다가 일정 시간 동안 아무 수신이 없으면 알린다.
        private DateTime _lastReceiveUtc;
        private Timer _watchdogTimer;
        /// <summary>
        /// Limits the watchdog to one warning per episode. It is cleared on connect and when
        /// messages resume, so a later silence is reported again.
        /// </summary>
        private bool _watchdogWarned;
        /// <summary>
        /// Checks start 15 s after StartWatchdog and repeat every 15 s, so a silence is only
        /// reported at the first check that finds more than 90 s elapsed. That can be up to one
        /// check period after the 90 s mark.
        /// </summary>
        private const int WATCHDOG_TIMEOUT_SEC = 90;   // 이 시간 동안 수신 없으면 의심
        private const int WATCHDOG_CHECK_MS = 15000;   // 점검 주기

        /// <summary>
        /// Set to false by ConnectAsync and to true by Disconnect. Both the watchdog and the end of
        /// the receive loop check it before raising OnDisconnected.
        /// </summary>
        private bool _intentionalDisconnect;   // 일부러 자른 경우 재연결 시도 안 함

        /// <summary>
        /// These events are raised from ParseJsonMessage on the receive loop's thread-pool thread,
        /// not on a UI thread. A handler exception is caught by the parser's catch, which logs it
        /// and abandons the rest of that message.
        /// </summary>
        public event EventHandler<List<WsConditionItem>> OnReceiveConditionList;
        public event EventHandler<WsRealPriceData> OnReceiveRealPrice;
        public event EventHandler<WsOrderNotifyData> OnReceiveOrderNotify;
        public event EventHandler<WsRealConditionData> OnReceiveRealCondition;
        public event EventHandler<JObject> OnReceiveConditionData;

        /// <summary>
        /// WebSocket 연결/수신 오류를 UI에 알리는 이벤트.
        /// </summary>
        public event EventHandler<WsConnectionStatusArgs> OnConnectionStatus;

        /// <summary>수신 루프가 끝나고 연결이 닫혔을 때 발생. 상위에서 재연결 여부를 결정한다.</summary>
        public event EventHandler<string> OnDisconnected;

        /// <summary>연결/수신 오류를 Console + OnConnectionStatus로 알림.</summary>
        private void NotifyStatus(bool isConnected, bool isError, string msg)
        {
            // The console line is written before the handler runs, so the message is logged even
            // if a subscriber throws.
            Console.WriteLine($"[KiwoomWS][상태] {msg}");
            try
            {
                // Callers include the receive loop, the watchdog timer and ConnectAsync. The catch
                // keeps a subscriber's exception from escaping into any of them.
                OnConnectionStatus?.Invoke(this, new WsConnectionStatusArgs
                {
                    IsConnected = isConnected,
                    IsError = isError,
                    Message = msg
                });
            }
            catch (Exception e)
            {
                // UI 핸들러 예외가 수신 흐름을 타고 올라오지 않도록 보호
                Console.WriteLine($"[KiwoomWS] OnConnectionStatus 핸들러 예외: {e.Message}");
            }
        }

        /// <summary>
        /// Reflects only the socket state, not login. Send uses it to decide whether to transmit or
        /// drop a message.
        /// </summary>
        public bool IsConnected => _ws?.State == WebSocketState.Open;
        public bool IsLoggedIn => _isLoggedIn;

        // ── 연결 ─────────────────────────────────────────────

        public async Task<bool> ConnectAsync(string accessToken)
        {
            // Resets the login and intentional-disconnect flags first. A stale true from a
            // previous session would otherwise let the LOGIN wait succeed immediately or suppress
            // OnDisconnected.
            _accessToken = accessToken;
            _isLoggedIn = false;
            _intentionalDisconnect = false;

            // Each call disposes the previous _ws and _cts before replacing them; an earlier receive
            // loop then ends on its own socket and leaves the new one alone.
            _ws?.Dispose();
            // The old token source is disposed without being cancelled. An older loop therefore
            // only stops when its disposed socket fails, and the ws != _ws check then keeps it
            // away from the new session.
            _cts?.Dispose();
            _ws = new ClientWebSocket();
            _cts = new CancellationTokenSource();
            _watchdogWarned = false;
            // Resetting to now keeps the first watchdog checks from measuring silence against the
            // previous session's last message.
            _lastReceiveUtc = DateTime.UtcNow;

            // LOGIN 패킷과 함께 HTTP 헤더에도 접근토큰을 넣는다.
            _ws.Options.SetRequestHeader("authorization", "Bearer " + _accessToken);
            // Protocol-level keep-alive frames are handled inside ClientWebSocket and never reach
            // ReceiveAsync. They do not update _lastReceiveUtc, so the watchdog only counts
            // application messages.
            _ws.Options.KeepAliveInterval = TimeSpan.FromSeconds(30);

            try
            {
                // The connect is bound to _cts, so a Disconnect issued during the handshake
                // cancels it. The resulting exception lands in the catch below and yields false.
                await _ws.ConnectAsync(new Uri(WS_URL), _cts.Token);
                // Local copies are captured so the loop keeps working on this socket and token
                // even if a later ConnectAsync replaces the fields.
                var ws = _ws; var cts = _cts;
                // The loop is started before LOGIN is sent so the reply can be read. It runs
                // fire-and-forget, and its end is reported through NotifyStatus and
                // OnDisconnected.
                _ = Task.Run(() => ReceiveLoop(ws, cts));

                // The token goes both in the HTTP header above and in this LOGIN packet. Only the
                // LOGIN reply, parsed on the receive thread, sets _isLoggedIn.
                await Send(new JObject
                {
                    ["trnm"]  = "LOGIN",
                    ["token"] = _accessToken,
                });
                Console.WriteLine("[KiwoomWS] 연결 성공, LOGIN 전송");

                // LOGIN 응답이 올 때까지 최대 10초 대기
                for (int i = 0; i < 100; i++)
                {
                    // 100 iterations of 100 ms give roughly a 10 s ceiling. The loop exits as soon
                    // as the receive thread flips the flag, so a reply after 300 ms returns after
                    // about three passes.
                    if (_isLoggedIn) break;
                    await Task.Delay(100);
                }

                // On timeout the socket is closed, which ends its receive loop, and the watchdog is
                // not started; the caller only gets false.
                if (!_isLoggedIn)
                {
                    NotifyStatus(false, true, "WebSocket LOGIN 응답 타임아웃 (10초) — 연결 실패");
                    // Disconnect marks the drop as intentional, and _isLoggedIn is still false.
                    // The ending receive loop therefore does not raise OnDisconnected for this
                    // failed attempt.
                    Disconnect();
                    return false;
                }

                Console.WriteLine("[KiwoomWS] 접속허용 완료");
                NotifyStatus(true, false, "WebSocket 연결 및 LOGIN 성공");

                // The watchdog only runs for sessions that completed LOGIN, so a failed connect
                // leaves no timer behind.
                StartWatchdog();

                return true;
            }
            catch (Exception e)
            {
                // Covers handshake failures and exceptions thrown by the LOGIN send. No watchdog
                // is started and the caller only sees false.
                NotifyStatus(false, true, $"WebSocket 연결 오류: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Cancelling the token makes a pending ReceiveAsync throw OperationCanceledException,
        /// which ends the loop. Because the flag is set first, neither the loop's exit path nor the
        /// watchdog raises OnDisconnected.
        /// </summary>
        public void Disconnect()
        {
            _intentionalDisconnect = true;
            StopWatchdog();
            _cts?.Cancel();
            _ws?.Dispose();
        }

        // ── 수신 워치독 ──────────────────────────────────────
        // 90초 동안 아무 수신이 없으면 로그+이벤트로 알린다.
        // 소켓이 닫힌 것을 감지하면 재연결할 수 있도록 OnDisconnected도 함께 올린다.
        private void StartWatchdog()
        {
            // Stopping first guarantees that repeated starts never leave two timers running
            // against the same fields.
            StopWatchdog();
            // The callback runs on a thread-pool thread every 15 s. Its first run is 15 s after
            // start, not immediately.
            _watchdogTimer = new Timer(_ => CheckWatchdog(), null,
                dueTime: WATCHDOG_CHECK_MS, period: WATCHDOG_CHECK_MS);
        }

        private void StopWatchdog()
        {
            // Disposal errors are ignored so stopping is always possible. A callback that is
            // already executing may still finish after this.
            try { _watchdogTimer?.Dispose(); } catch { }
            _watchdogTimer = null;
        }

        /// <summary>
        /// Handles two cases. If the socket is no longer open, it warns once, raises OnDisconnected
        /// unless the drop was intentional, and stops its own timer. If the socket is open, it
        /// compares elapsed silence with the timeout, warns once, and announces recovery when
        /// messages arrive again.
        /// </summary>
        private void CheckWatchdog()
        {
            try
            {
                // Null only before the first ConnectAsync, so there is nothing to check yet.
                if (_ws == null) return;

                if (_ws.State != WebSocketState.Open)
                {
                    if (!_watchdogWarned)
                    {
                        _watchdogWarned = true;
                        NotifyStatus(false, true, $"WebSocket 연결 끊김 감지 (상태={_ws.State}) — 자동 재연결을 시도합니다");
                        // A drop started by Disconnect is still reported through NotifyStatus, but
                        // it does not ask the caller to reconnect.
                        if (!_intentionalDisconnect)
                        {
                            try { OnDisconnected?.Invoke(this, $"watchdog: state={_ws.State}"); } catch (Exception e) { Console.WriteLine($"[KiwoomWS] OnDisconnected 핸들러 예외: {e.Message}"); }
                        }
                    }
                    StopWatchdog();   // 끊긴 상태에서 계속 돌려도 재연결 전까지 할 일이 없다 — 새 소켓의 워치독이 이어받는다.
                    return;
                }

                // For example, a last message 100 s ago gives sec = 100 > 90 and one warning. Once
                // a new message arrives, sec falls near 0, the else-if branch clears the flag and
                // recovery is reported.
                double sec = (DateTime.UtcNow - _lastReceiveUtc).TotalSeconds;
                if (sec > WATCHDOG_TIMEOUT_SEC)
                {
                    if (!_watchdogWarned)
                    {
                        _watchdogWarned = true;
                        NotifyStatus(false, true,
                            $"WebSocket {(int)sec}초간 메시지 없음 — 연결이 끊겼을 가능성 (다시 로그인 권장)");
                    }
                }
                else if (_watchdogWarned)
                {
                    _watchdogWarned = false;
                    NotifyStatus(true, false, "WebSocket 메시지 수신 재개됨");
                }
            }
            catch (Exception e)
            {
                // An exception escaping a System.Threading.Timer callback would go unhandled on
                // the thread pool and terminate the process, so everything is caught and logged
                // here.
                Console.WriteLine($"[KiwoomWS] 워치독 예외: {e.Message}");
            }
        }

        // ── 1. 조건식 목록 요청 ──────────────────────────────
        public async Task RequestConditionList()
        {
            // The reply is routed by trnm to ParseConditionList, which raises
            // OnReceiveConditionList.
            var msg = new JObject { ["trnm"] = "GCNSRLST" };
            Console.WriteLine("[KiwoomWS] GCNSRLST 전송");
            await Send(msg);
        }

        /// <summary>
        /// 조건검색 실시간 감시 시작 (GCNSRREQ / search_type=1).
        /// </summary>
        public async Task SubscribeCondition(int condIndex, string condName)
        {
            // The index's decimal string is both the dictionary key and the seq sent. It is stored
            // before sending, so a registration dropped while disconnected is still replayed by
            // ResubscribeAllAsync.
            var seq = condIndex.ToString();
            // A null name is stored as an empty string. Only the keys are ever sent back to the
            // server.
            _subscribedConditions[seq] = condName ?? "";
            var msg = BuildCondRealMsg(seq);
            Console.WriteLine($"[KiwoomWS] GCNSRREQ 전송: {msg.ToString(Newtonsoft.Json.Formatting.None)}");
            await Send(msg);
        }

        /// <summary>
        /// search_type "1" registers real-time watching. Its reply carries no cont_yn, so
        /// ParseJsonMessage routes it to CacheConditionExchanges rather than the query-result
        /// parser.
        /// </summary>
        private static JObject BuildCondRealMsg(string seq)
        {
            return new JObject
            {
                ["trnm"]        = "GCNSRREQ",
                ["seq"]         = seq,
                ["search_type"] = "1",
            };
        }

        /// <summary>조건검색 결과 조회 (search_type=0, 연속조회 지원).</summary>
        public async Task RequestConditionData(int condIndex, string contYn = "N", string nextKey = "")
        {
            // search_type "0" is a one-shot query that is not remembered for resubscription. Its
            // reply has cont_yn, so ParseConditionDataResult handles it and follows next_key pages
            // automatically.
            var msg = new JObject
            {
                ["trnm"] = "GCNSRREQ",
                ["seq"] = condIndex.ToString(),
                ["search_type"] = "0",
                ["cont_yn"] = contYn,
                ["next_key"] = nextKey ?? ""
            };
            Console.WriteLine($"[KiwoomWS] GCNSRREQ(data) 전송: {msg.ToString(Newtonsoft.Json.Formatting.None)}");
            await Send(msg);
        }

        // ── 2-2. 조건검색 실시간 해제 (GCNSRCLR) ─────────────
        public async Task UnsubscribeCondition(int condIndex, string condName)
        {
            var seq = condIndex.ToString();
            // Removed before sending, so a later ResubscribeAllAsync or ReconfirmConditionsAsync
            // will not restore the watch even if this GCNSRCLR is dropped.
            _subscribedConditions.Remove(seq);
            var msg = new JObject
            {
                ["trnm"]  = "GCNSRCLR",
                ["seq"]   = seq,
            };
            await Send(msg);
        }

        /// <summary>
        /// 구독 중인 조건식 실시간 감시를 다시 등록한다.
        /// </summary>
        public async Task ReconfirmConditionsAsync()
        {
            // Sends are 100 ms apart. Unlike ResubscribeAllAsync, this stops as soon as the socket
            // is no longer open.
            int count = 0;
            // ToList takes a snapshot so Subscribe or Unsubscribe calls made during the awaits
            // cannot break the enumeration.
            foreach (var pair in _subscribedConditions.ToList())
            {
                // An early return skips the count log, so that line only appears when every
                // remembered condition was sent.
                if (!IsConnected) return;
                await Send(BuildCondRealMsg(pair.Key));
                count++;
                await Task.Delay(100);
            }
            Console.WriteLine($"[KiwoomWS] 조건식 확인 재등록 {count}개");
        }

        // ── 3. 실시간 시세 등록/해제 (REG/REMOVE) ────────────

        // 조건검색 결과 종목 수만큼 호출해도 상태가 유실되지 않도록 기존 등록 목록을 보존
        private readonly HashSet<string> _subscribedRealStocks = new HashSet<string>();
        /// <summary>
        /// Keyed by the seq string sent to the server. The value is the display name.
        /// </summary>
        private readonly Dictionary<string, string> _subscribedConditions = new Dictionary<string, string>();
        /// <summary>
        /// Used only as a flag for replay. The F5 registration itself sends an empty item, not this
        /// account number.
        /// </summary>
        private string _subscribedOrderAccount;

        // 단건 구독도 일괄 구독 경로를 재사용
        public async Task SubscribeRealPrice(string stockCode)
        {
            // Routes through the list version so normalization, remembering and exchange filtering
            // happen the same way.
            await SubscribeRealPriceList(new[] { stockCode });
        }

        public async Task UnsubscribeRealPrice(string stockCode)
        {
            // Passed through KV.Code like the codes in SubscribeRealPriceList, so the value
            // removed from the set matches the stored one.
            stockCode = KV.Code(stockCode);
            if (string.IsNullOrEmpty(stockCode)) return;
            // The code is forgotten locally even if the REMOVE below is never sent because no
            // exchange is known or the socket is closed.
            _subscribedRealStocks.Remove(stockCode);

            var items = BuildStockItems(new[] { stockCode });
            if (items.Count == 0) return;

            // Price feeds use group "2" and order notifications use group "1". The same group must
            // be named when removing.
            await Send(BuildRegMsg(items, new[] { "FE" }, register: false, grpNo: "2"));
        }

        public async Task SubscribeRealPriceList(IEnumerable<string> codes)
        {
            // Codes are normalized, empties dropped and duplicates removed. For example, input
            // ["a", "a", ""] leaves ["a"] if KV.Code returns codes unchanged.
            var validCodes = codes.Select(KV.Code).Where(c => !string.IsNullOrEmpty(c)).Distinct().ToList();
            if (validCodes.Count == 0) return;

            // Codes are remembered before exchange filtering. A code skipped now because its
            // exchange is unknown is tried again on the next ResubscribeAllAsync.
            foreach (var c in validCodes) _subscribedRealStocks.Add(c);

            var items = BuildStockItems(validCodes);
            if (items.Count == 0) return;

            // All valid codes go in a single REG message rather than one message per code.
            await Send(BuildRegMsg(items, new[] { "FE" }, register: true, grpNo: "2"));
        }

        // ── 4. 주문체결 통보 구독 (F5) ───────────────────────
        public async Task SubscribeOrderNotify(string accNo)
        {
            // Stored before sending, so even a subscription attempted while disconnected is
            // replayed by ResubscribeAllAsync.
            _subscribedOrderAccount = accNo;
            CommonFunction.WriteLog("ws", $"주문체결(F5) 구독 요청 accNo=[{accNo}] connected={IsConnected}");

            await Send(BuildRegMsg(
                items: new JArray { "" },   // 문서 예제대로 "item": [""]
                types: new[] { "F5" },
                register: true,
                grpNo: "1"
            ));
        }

        /// <summary>
        /// 네트워크 단절 후 재연결되었을 때 이전 구독을 자동 복구.
        /// 키움 WebSocket은 연결당 구독 상태를 유지하지 않으므로
        /// 클라이언트가 원래 등록했던 항목을 다시 보내야 함.
        /// ConnectAsync는 LOGIN만 수행하므로 상위에서 연결 성공 직후 호출해 주어야
        /// 재연결 후 체결통보/조건검색/실시간시세가 끊긴 채로 남지 않는다.
        /// </summary>
        public async Task ResubscribeAllAsync()
        {
            // The replay order is the F5 order registration, then a condition-list request
            // followed by a 500 ms pause, then each condition watch 100 ms apart, then one REG for
            // all remembered price codes. There is no IsConnected check here, so Send silently
            // drops anything attempted while closed.
            int count = 0;
            CommonFunction.WriteLog("ws", $"재연결 구독 복구 — 주문체결 accNo=[{_subscribedOrderAccount}]");

            // 문서 예제 그대로 "item": [""] 빈 문자열로 등록 (재연결 시에도 동일)
            if (!string.IsNullOrEmpty(_subscribedOrderAccount))
            {
                await Send(BuildRegMsg(new JArray { "" }, new[] { "F5" }, register: true, grpNo: "1"));
                count++;
            }

            if (_subscribedConditions.Count > 0)
            {
                // The list is only requested when there are watches to restore. Its reply arrives
                // through OnReceiveConditionList like any other list response.
                await RequestConditionList();
                await Task.Delay(500);
            }
            foreach (var pair in _subscribedConditions.ToList())
            {
                await Send(BuildCondRealMsg(pair.Key));
                count++;
                await Task.Delay(100);
            }

            if (_subscribedRealStocks.Count > 0)
            {
                // BuildStockItems skips codes whose exchange UsExchange.Get does not return, so
                // the REG may cover fewer codes than are remembered.
                var items = BuildStockItems(_subscribedRealStocks.ToList());
                if (items.Count > 0)
                {
                    await Send(BuildRegMsg(items, new[] { "FE" }, register: true, grpNo: "2"));
                    count++;
                }
            }

            // These counts come from the remembered collections. They are not the number of
            // messages actually delivered.
            NotifyStatus(true, false,
                $"WebSocket 구독 복구 완료 — 주문통보 {(string.IsNullOrEmpty(_subscribedOrderAccount) ? "없음" : "1건")}, " +
                $"조건식 {_subscribedConditions.Count}개, 실시간종목 {_subscribedRealStocks.Count}개");
        }

        /// <summary>
        /// The event is raised synchronously on the caller's thread with an empty list.
        /// </summary>
        public void FireEmptyConditionList()
        {
            OnReceiveConditionList?.Invoke(this, new List<WsConditionItem>());
        }

        // ── 공통: 실시간 종목 Item 배열 생성 ─────────────────
        // 종목별로 기억해 둔 거래소구분(stex_tp)을 붙이고, 거래소구분을 모르는 종목은 제외한다.
        private JArray BuildStockItems(IEnumerable<string> codes)
        {
            // Input order is kept. With codes ["a", "b"] and only "b" having a known exchange, the
            // result is [{"jmcode":"b","stex_tp":<b's value>}].
            var items = new JArray();
            foreach (var code in codes)
            {
                string exch = UsExchange.Get(code);
                if (string.IsNullOrEmpty(exch))
                {
                    // 추측하지 않는다 — 잘못된 거래소구분으로 실시간 구독을 걸지 않는다
                    Console.WriteLine($"[KiwoomWS] 거래소구분 미확인으로 실시간 등록 제외: {code}");
                    continue;
                }
                items.Add(new JObject
                {
                    ["jmcode"]  = code,
                    ["stex_tp"] = exch,
                });
            }
            return items;
        }

        // ── 공통: REG/REMOVE 요청 JSON 생성 ──────────────────
        private JObject BuildRegMsg(JArray items, string[] types, bool register, string grpNo = "1")
        {
            // For register = true, types ["FE"] and group "2", this produces
            // {"trnm":"REG","grp_no":"2","refresh":"1","data":[{"item":[...],"type":["FE"]}]}.
            // With register = false, only trnm changes to REMOVE.
            return new JObject
            {
                ["trnm"]    = register ? "REG" : "REMOVE",
                ["grp_no"]  = grpNo,
                ["refresh"] = "1",
                ["data"] = new JArray
                {
                    new JObject
                    {
                        // The caller's JArray is embedded directly as the item list.
                        ["item"] = items,
                        ["type"] = new JArray(types.Cast<object>().ToArray()),
                    }
                }
            };
        }

        // ── 송신 (동시 송신 직렬화) ──────────────────────────

        // ClientWebSocket은 동시 송신을 허용하지 않으므로 세마포어로 직렬화한다.
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);

        private async Task Send(JObject msg)
        {
            // This first check avoids waiting on the lock when nothing can be sent. Only REG and
            // REMOVE drops are written to the log, and other message types are discarded silently.
            if (!IsConnected)
            {
                var trnm = msg["trnm"]?.ToString() ?? "";
                if (trnm == "REG" || trnm == "REMOVE")
                    CommonFunction.WriteLog("ws", $"미연결로 전송 안됨 {msg.ToString(Newtonsoft.Json.Formatting.None)}");
                return;
            }

            // Serialization happens outside the lock so the lock is held only for the socket
            // write.
            var data = Encoding.UTF8.GetBytes(msg.ToString(Newtonsoft.Json.Formatting.None));

            // The lock is shared by every sender: user calls, resubscription and the receive
            // thread's PING replies.
            await _sendLock.WaitAsync();
            try
            {
                // 대기하는 동안 끊어졌을 수 있어 세마포어 안에서 한 번 더 확인한다
                if (!IsConnected)
                    return;
                // CancellationToken.None means Disconnect does not abort a send in progress.
                // SendAsync exceptions propagate to whoever awaits Send, and the finally still
                // releases the lock.
                await _ws.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        // ── 수신 루프 ────────────────────────────────────────
        private async Task ReceiveLoop(ClientWebSocket ws, CancellationTokenSource cts)
        {
            // The 64 KB buffer is reused for each frame; fragments are gathered in sb until
            // EndOfMessage. The decoder keeps a character split between fragments until its rest
            // arrives.
            var buffer = new byte[65536];
            // A single builder is reused for every message and cleared at the start of each pass.
            var sb = new StringBuilder();
            var decoder = Encoding.UTF8.GetDecoder();
            // GetMaxCharCount includes room for bytes the decoder carries over, so one full 64 KB
            // read always fits in this array.
            var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            string exitReason = null;   // 루프가 어떤 이유로 끝났는지 (정상/취소/오류/서버 종료)

            // The loop ends when this socket leaves the Open state or its own token is cancelled.
            // It does not react to the fields being replaced.
            while (ws.State == WebSocketState.Open && !cts.IsCancellationRequested)
            {
                try
                {
                    sb.Clear();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), cts.Token);
                        // EndOfMessage is passed as the flush flag, so the decoder is reset at
                        // each message boundary and no bytes carry into the next message.
                        sb.Append(chars, 0, decoder.GetChars(buffer, 0, result.Count, chars, 0, result.EndOfMessage));
                    } while (!result.EndOfMessage);

                    // Stamped for every complete message, including Close frames and text that
                    // later fails to parse, so the watchdog only measures true silence.
                    _lastReceiveUtc = DateTime.UtcNow;

                    // The close status and description are kept in exitReason for the status
                    // notification and log written after the loop.
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        exitReason = $"서버에서 연결 종료 (CloseStatus={result.CloseStatus?.ToString() ?? "null"}" +
                            $"{(string.IsNullOrEmpty(result.CloseStatusDescription) ? "" : $", desc={result.CloseStatusDescription}")})";
                        break;
                    }

                    // Parsing and all event handlers run synchronously here. A slow handler delays
                    // the next ReceiveAsync.
                    ParseJsonMessage(sb.ToString());
                }
                catch (OperationCanceledException)
                {
                    // Disconnect cancels the token, which surfaces here.
                    exitReason = "수신 취소됨 (Disconnect 호출 또는 토큰 만료)";   // Disconnect()에서 취소
                    break;
                }
                catch (WebSocketException wsx)
                {
                    // A WebSocketException ends the loop at once. The error code and HRESULT go
                    // into exitReason for the status message.
                    exitReason = $"WebSocketException: {wsx.WebSocketErrorCode} / {wsx.Message} (HRESULT={wsx.ErrorCode})";
                    break;
                }
                catch (Exception e)
                {
                    // Any other exception is logged and the loop retries after one second,
                    // provided the socket is still open and not cancelled. The partial message is
                    // discarded by the next sb.Clear.
                    Console.WriteLine($"[KiwoomWS] 수신 오류: {e.GetType().Name} {e.Message}");
                    await Task.Delay(1000);
                }
            }

            // A loop whose socket has been replaced leaves the new connection's state alone.
            if (ws != _ws) return;

            // 수신이 끝나면 상태를 알리고 워치독을 멈춘다.
            bool wasLoggedIn = _isLoggedIn;
            // wasLoggedIn is captured before clearing. Only a session that completed LOGIN raises
            // OnDisconnected, so a connect that fails during the LOGIN wait does not trigger a
            // reconnect.
            _isLoggedIn = false;
            string stateDesc = _ws?.State.ToString() ?? "(null)";
            NotifyStatus(false, true, $"WebSocket 수신 종료 — {exitReason ?? "정상 종료"} (state={stateDesc})");
            CommonFunction.WriteLog("ws", $"수신 종료 — {exitReason ?? "정상 종료"} (state={stateDesc})");
            // The timer is stopped here so the watchdog does not keep checking a session that has
            // already ended.
            StopWatchdog();

            // 토큰 만료 등으로 끊긴 경우 상위에서 재로그인 후 재연결할 수 있도록 알림
            if (wasLoggedIn && !_intentionalDisconnect)
            {
                // exitReason is null when the loop left because the state changed without an
                // exception or Close frame, and "unknown" is passed in that case.
                try { OnDisconnected?.Invoke(this, exitReason ?? "unknown"); } catch (Exception e) { Console.WriteLine($"[KiwoomWS] OnDisconnected 핸들러 예외: {e.Message}"); }
            }
        }

        // ── JSON 파싱 및 이벤트 발생 ─────────────────────────
        private void ParseJsonMessage(string json)
        {
            // Empty payloads, such as a Close frame's text, are ignored without an attempt to
            // parse them.
            if (string.IsNullOrWhiteSpace(json)) return;

            try
            {
                // Invalid JSON and exceptions thrown by any parser or event handler are caught at
                // the bottom and logged. The message is then dropped.
                var obj = JObject.Parse(json);
                string trnm = obj["trnm"]?.ToString() ?? "";

                switch (trnm)
                {
                    case "LOGIN":
                        // A missing return_code becomes -1 and counts as a failure. Only 0 sets
                        // the login flag that ConnectAsync polls.
                        int loginCode = obj["return_code"]?.Value<int>() ?? -1;
                        Console.WriteLine($"[KiwoomWS] LOGIN return_code={loginCode}{(loginCode == 0 ? " → 성공" : " → 실패: " + obj["return_msg"])}");
                        CommonFunction.WriteLog("ws", $"LOGIN {json}");
                        if (loginCode == 0) _isLoggedIn = true;
                        else NotifyStatus(false, true, $"WebSocket LOGIN 실패 (code={loginCode}, msg={obj["return_msg"]})");
                        break;

                    case "PING":
                        Console.WriteLine("[KiwoomWS] PING 수신 → 에코");
                        // The received object is echoed back unchanged. The send is
                        // fire-and-forget, so the receive loop does not wait for it.
                        _ = Send(obj);
                        break;

                    case "PINGPONG":
                        // This reply carries only trnm, unlike the PING echo above.
                        _ = Send(new JObject { ["trnm"] = "PINGPONG" });   // 문서 예제 그대로
                        break;

                    case "GCNSRLST":
                    // Both trnm values share the same list parser and event.
                    case "GCNSRLT":
                        ParseConditionList(obj);
                        break;

                    case "REAL":
                        ParseRealMessage(obj);
                        break;

                    // cont_yn이 있으면 조건검색 결과 조회 응답, 없으면 실시간 감시 등록 응답
                    case "GCNSRREQ":
                        // The check tests whether the key is present: a cont_yn field with a JSON
                        // null value is still non-null here and routes to the query parser.
                        if (obj["cont_yn"] != null)
                            ParseConditionDataResult(obj);
                        else
                            CacheConditionExchanges(obj);
                        break;
                    case "GCNSRCLR":
                        Console.WriteLine($"[KiwoomWS] GCNSRCLR 응답: {json}");
                        break;

                    case "REG":
                    case "REMOVE":
                        // Missing codes become -1. The result is only logged and changes no
                        // subscription state.
                        int regCode = obj["return_code"]?.Value<int>() ?? -1;
                        Console.WriteLine($"[KiwoomWS] {trnm} return_code={regCode}{(regCode == 0 ? " → 구독 성공" : " → 실패: " + obj["return_msg"])}");
                        CommonFunction.WriteLog("ws", $"{trnm} 응답 {json}");
                        break;

                    case "SYSTEM":
                        Console.WriteLine($"[KiwoomWS] SYSTEM: {json}");
                        break;

                    default:
                        // Unknown packet types are logged and otherwise ignored.
                        Console.WriteLine($"[KiwoomWS] 미처리 trnm={trnm}");
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[KiwoomWS] ParseJsonMessage 오류: {e.Message}");
            }
        }

        // ── 조건식 목록 파싱 ─────────────────────────────────
        // 응답 data는 [["0","조건식명"],["1","조건식명2"],...] 형태의 2중 배열.
        // 인덱스 위치 [0]=condIndex, [1]=condName 에 담겨 있어 원문 배열 구조를 그대로 사용
        private void ParseConditionList(JObject obj)
        {
            Console.WriteLine($"[KiwoomWS] GCNSRLST RAW: {obj.ToString(Newtonsoft.Json.Formatting.None)}");
            var items = new List<WsConditionItem>();
            // return_code is compared as text, so "0" and "00" both count as success. A missing
            // code becomes "-1".
            string rc = obj["return_code"]?.ToString() ?? "-1";
            if (rc == "0" || rc == "00")
            {
                var arr = obj["data"] as JArray;
                if (arr != null)
                {
                    foreach (var row in arr)
                    {
                        string seq, name;
                        // Rows may be arrays or objects. For example, [["0","A"],["1",""]] yields
                        // one item with Seq "0", because rows missing a seq or a name are skipped.
                        if (row.Type == JTokenType.Array)
                        {
                            seq  = row[0]?.ToString() ?? "";
                            name = row[1]?.ToString() ?? "";
                        }
                        else
                        {
                            seq  = row["seq"]?.ToString() ?? "";
                            name = row["name"]?.ToString() ?? "";
                        }
                        if (!string.IsNullOrEmpty(seq) && !string.IsNullOrEmpty(name))
                            items.Add(new WsConditionItem { Seq = seq, Name = name });
                    }
                }
            }
            else
            {
                Console.WriteLine($"[KiwoomWS] GCNSRLST 실패 return_code={rc} msg={(obj["return_msg"] ?? obj["message"])}");
            }
            Console.WriteLine($"[KiwoomWS] GCNSRLST 조건식 {items.Count}개");
            // Raised even when the request failed, with an empty list, so a listener always gets a
            // callback for each list response.
            OnReceiveConditionList?.Invoke(this, items);
        }

        // ── 실시간 데이터(REAL) 파싱 ─────────────────────────
        private void ParseRealMessage(JObject obj)
        {
            var dataArr = obj["data"] as JArray;
            if (dataArr == null) return;

            // Each data entry is handled independently. A single REAL packet can mix price, order
            // and condition entries.
            foreach (var entry in dataArr)
            {
                string type = entry["type"]?.ToString() ?? "";
                string stockCode = entry["item"]?.ToString() ?? "";
                var values = entry["values"] as JObject;

                // REAL 엔트리에 실린 거래소구분(stexTp 또는 stex_tp)을 기억해 둔다.
                string stexTp = entry["stexTp"]?.ToString() ?? entry["stex_tp"]?.ToString();
                // The exchange value is recorded before dispatch, so later BuildStockItems calls
                // can include this code. Both values must be non-empty.
                if (!string.IsNullOrEmpty(stexTp) && !string.IsNullOrEmpty(stockCode))
                    UsExchange.Set(stockCode, stexTp);

                // Entry types not listed here are skipped without logging.
                switch (type)
                {
                    case "FE":
                        ParseRealPrice(stockCode, values);
                        break;

                    case "F5":
                        ParseOrderNotify(values);
                        break;

                    case "F4":
                        CommonFunction.WriteLog("order", $"REAL F4 수신 {values?.ToString(Newtonsoft.Json.Formatting.None)}");
                        break;

                    // 조건검색 실시간
                    case "S2":
                    case "02":
                        ParseConditionSearchReal(entry);
                        break;
                }
            }
        }

        // ── 실시간 시세(FE) 수신값 파싱 ──────────────────────
        private void ParseRealPrice(string stockCode, JObject values)
        {
            if (values == null || string.IsNullOrEmpty(stockCode)) return;
            stockCode = KV.Code(stockCode);

            // A missing FID yields an empty string instead of null.
            string Get(int fid) => values[fid.ToString()]?.ToString() ?? "";

            // Price, volume and trading-value fields are taken as absolute values, while 전일대비 and
            // 등락율 keep their sign. 거래대금 is the parsed FID 14 value times 1000, so a parsed 1234
            // becomes 1234000.
            var data = new WsRealPriceData
            {
                StockCode = stockCode,
                현재가    = Math.Abs(KV.M(Get(10))),
                전일대비  = KV.M(Get(11)),
                등락율    = KV.D(Get(12)),
                거래량    = Math.Abs(KV.L(Get(13))),
                거래대금  = Math.Abs(KV.M(Get(14))) * 1000m,
                시가      = Math.Abs(KV.M(Get(16))),
                고가      = Math.Abs(KV.M(Get(17))),
                저가      = Math.Abs(KV.M(Get(18))),
                // 전일대비·등락율 필드가 모두 채워져 왔는지
                HasChangeFields = Get(11).Trim().Length > 0 && Get(12).Trim().Length > 0,
                // 실제로 들어온 응답 필드 원본
                RawValues = values.ToString(Newtonsoft.Json.Formatting.None)
            };

            OnReceiveRealPrice?.Invoke(this, data);
        }

        // ── 주문체결(F5) 수신값 파싱 ─────────────────────────
        // 체결수량이 있으면 "체결", 정정/취소/확인/거부/무효는 "확인", 그 밖은 "접수"로 분류
        private void ParseOrderNotify(JObject values)
        {
            if (values == null) return;
            Console.WriteLine($"[KiwoomWS][체결통보] {values.ToString(Newtonsoft.Json.Formatting.None)}");
            CommonFunction.WriteLog("order", $"REAL F5 수신 {values.ToString(Newtonsoft.Json.Formatting.None)}");

            // Values are trimmed here, unlike the price parser's Get.
            string Get(int fid) => values[fid.ToString()]?.ToString()?.Trim() ?? "";

            string code    = KV.Code(Get(9001));             // 종목코드 — 접두사 A 정규화
            // For example, "02" becomes "2" and "1" stays "1". A value of "0" or a missing field
            // both become an empty string.
            string buySell = Get(907).TrimStart('0');        // 매도수구분 — 앞자리 0을 제거해 1/2로 통일
            int orderQty   = KV.I(Get(900));
            int remainQty  = KV.I(Get(902));
            int fillQty    = KV.I(Get(911));
            decimal fillPrice  = KV.M(Get(910));
            string status  = Get(913);                       // 주문상태
            string orderType = Get(905);                     // 주문구분

            string orderStatus;
            // The fill quantity is checked first, so any report with a positive 911 is 체결
            // regardless of its status text. An order type of "11" or "12", or one of the listed
            // status words, gives 확인, and anything else is 접수.
            if (fillQty > 0)                                  orderStatus = "체결";
            else if (orderType == "11" || orderType == "12"
                     || status.Contains("취소") || status.Contains("정정")
                     || status.Contains("확인") || status.Contains("거부") || status.Contains("무효"))
                                                              orderStatus = "확인";
            else                                              orderStatus = "접수";

            // Gubun is always "0" here. FillQty is empty rather than "0" when nothing has filled.
            var data = new WsOrderNotifyData
            {
                Gubun        = "0",
                AccNo        = Get(9201),
                StockCode    = code,
                OrderNo      = Get(9203),
                StockName    = Get(302),
                BuySellType  = buySell,
                OrderStatus  = orderStatus,
                OrderStatusRaw = status,
                OrderQty     = orderQty.ToString(),
                RemainQty    = remainQty.ToString(),
                FillPrice    = KV.Price(fillPrice),
                FillQty      = fillQty > 0 ? fillQty.ToString() : ""
            };

            OnReceiveOrderNotify?.Invoke(this, data);
        }

        // ── 조건검색 감시 종목의 거래소 구분 기억 ────────────
        // 실시간 감시 등록 응답의 data에 실린 종목코드(jmcode)와 거래소구분(stex_tp)을 기억해 둔다.
        private void CacheConditionExchanges(JObject obj)
        {
            // Only the log suffix depends on return_code. The data entries are processed whatever
            // code came back.
            string returnCode = obj["return_code"]?.ToString() ?? "";
            Console.WriteLine($"[KiwoomWS] GCNSRREQ(실시간) seq={obj["seq"]} return_code={returnCode}" + (returnCode == "0" ? "" : $" msg={obj["return_msg"]}"));

            var arr = obj["data"] as JArray;
            if (arr != null)
            {
                foreach (var entry in arr)
                {
                    string code = entry["jmcode"]?.ToString();
                    string ex = entry["stex_tp"]?.ToString() ?? entry["stexTp"]?.ToString();
                    // Each entry's code and exchange are passed as found, including null values.
                    // Both key spellings are accepted, with stex_tp taking priority.
                    UsExchange.Set(code, ex);
                }
            }
        }

        private void ParseConditionDataResult(JObject obj)
        {
            Console.WriteLine($"[KiwoomWS] GCNSRREQ(data) RAW: {obj.ToString(Newtonsoft.Json.Formatting.None)}");
            var arr = obj["data"] as JArray;
            if (arr != null)
            {
                foreach (var entry in arr)
                    UsExchange.Set(entry["9001"]?.ToString(), entry["stex_tp"]?.ToString());
            }
            // Each page is delivered as its own event, before the next page is requested.
            OnReceiveConditionData?.Invoke(this, obj);

            // 연속조회가 있으면 다음 페이지를 이어서 요청
            string contYn = obj["cont_yn"]?.ToString() ?? "N";
            string nextKey = obj["next_key"]?.ToString() ?? "";
            if ("Y".Equals(contYn, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(nextKey))
            {
                int seq;
                // Paging continues only if seq parses as an integer. For example, cont_yn "Y",
                // next_key "k" and seq "3" lead to RequestConditionData(3, "Y", "k"), whose reply
                // comes back through this same method.
                if (int.TryParse(obj["seq"]?.ToString(), out seq)) _ = RequestConditionData(seq, "Y", nextKey);
            }
        }

        // ── 조건검색 실시간 편입/편출 파싱 ───────────────────
        private void ParseConditionSearchReal(JToken entry)
        {
            var values = entry["values"] as JObject;
            if (values == null) return;

            string stockCode = entry["item"]?.ToString() ?? "";
            string condSeq = values["841"]?.ToString() ?? "";    // 조건식 일련번호
            // The seq is normalized through an integer, so "003" becomes "3" to match the stored
            // 조건식번호 values. An empty seq stays empty.
            string seqKey = string.IsNullOrEmpty(condSeq) ? "" : int.Parse(condSeq).ToString();
            // If no condition with that number is found in the list, the name is an empty string.
            string condName = Common.conditionObjectList.Find(o => o.조건식번호 == seqKey)?.조건식명 ?? "";

            // FID 9001 is preferred, and the entry's item is used only when 9001 is absent.
            string code    = KV.Code(values["9001"]?.ToString() ?? stockCode);  // 접두사 A 정규화
            string entType = values["843"]?.ToString() ?? "";    // 편입/편출
            string fillTm  = values["20"]?.ToString() ?? "";
            string buySell = values["907"]?.ToString() ?? "";

            Console.WriteLine($"[KiwoomWS] REAL S2 condSeq={condSeq} condNm={condName} stock={code} 편입편출={entType} time={fillTm} 매도수={buySell}");

            // StockName is always left empty here, and the other fields are raw strings from the
            // packet.
            OnReceiveRealCondition?.Invoke(this, new WsRealConditionData
            {
                StockCode   = code,
                StockName   = "",
                CondSeq     = condSeq,
                CondName    = condName,
                EntType     = entType,
                FillTime    = fillTm,
                BuySellType = buySell
            });
        }
    }
}
