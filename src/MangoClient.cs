using System;
using System.Text;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SolriRa
{
    class MangoClient
    {
        private ClientWebSocket _client;
        private CancellationTokenSource _cts;
        private bool _running = false;           // 실행 제어 플래그

        /// <summary>
        /// False while no client exists or while it is connecting, closing or closed.
        /// </summary>
        public bool IsConnected => _client?.State == WebSocketState.Open;

        // 강제 종료 메서드
        public void Stop()
        {
            _cts?.Cancel();
            _running = false;
        }

        // 서버에서 받은 토큰값 _running => true; approveKey 파라메터로 소켓연결
        public async Task StartWebSocketClient(MainForm mainForm, string approveKey)
        {
            // A second call while the loop runs returns at once, so only one loop per instance.
            if (_running) return;
            _running = true;
            // Each loop keeps its own token, so a loop that Stop ended before a new start leaves
            // the new loop, its flag and its socket alone.
            var cts = _cts = new CancellationTokenSource();

            string apiKey    = approveKey;
            
            // WebSocket 서버 URI
            string serverHost = Constants.MANGO_WEBSOCKET_PUBLIC_URL;
            // The key is added to the query string unencoded.
            string serverUri = serverHost + "?token=" + apiKey;

            while (_running && !cts.IsCancellationRequested) // 외부 Stop()이 호출되기 전까지 무한 반복
            {
                if (this.IsConnected)
                {
                    // 연결된 상태라면 0.5초만 대기 후 체크 (CPU 점유율 낮춤)
                    await Task.Delay(500, cts.Token).ContinueWith(_ => { });
                    continue;
                }

                try
                {
                    _client?.Dispose();
                    _client = new ClientWebSocket();
                    Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] 서버 연결 시도 중 ({serverHost})...");

                    // 연결 타임아웃 10초
                    using (var connectTimeout = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
                    using (var linked = CancellationTokenSource.CreateLinkedTokenSource(connectTimeout.Token, cts.Token))
                    {
                        // Connection gives up after 10 s or when Stop is called, whichever is
                        // first.
                        await _client.ConnectAsync(new Uri(serverUri), linked.Token);
                    }

                    Console.WriteLine("서버 연결 성공! 신호 대기 중...");

                    // Each ReceiveAsync fills at most 8 KB; the pieces of a larger or fragmented
                    // message are gathered until its end and reach the parser whole.
                    byte[] buffer = new byte[1024 * 8];
                    var received = new System.IO.MemoryStream();

                    while (_client.State == WebSocketState.Open && _running)
                    {
                        WebSocketReceiveResult result = await _client.ReceiveAsync(
                            new ArraySegment<byte>(buffer), cts.Token
                        );

                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            Console.WriteLine("서버가 연결 종료를 요청했습니다.");
                            await _client.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                            break;
                        }

                        received.Write(buffer, 0, result.Count);
                        if (result.EndOfMessage && received.Length > 0)
                        {
                            string rawData = Encoding.UTF8.GetString(received.ToArray());
                            received.SetLength(0);

                            try
                            {
                                var json = JsonConvert.DeserializeObject<dynamic>(rawData);

                                // After a duplicate login the loop stops for good; a new
                                // StartWebSocketClient call is needed to connect again.
                                if (json?.type == "DUPLICATE_LOGIN")
                                {
                                    // UI 로 보내고자 함.
                                    mainForm.Ws_OnMessageTradingView(rawData);
                                    Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] 중복 접속 감지: {json?.message}");
                                    this.Stop(); // 여기서 _running = false가 되므로 루프 탈출
                                    _client.Dispose();
                                    return;
                                }

                                // 일반 신호 수신
                                Console.WriteLine($"\n[트레이딩뷰 신호수신] {DateTime.Now:HH:mm:ss}" + rawData); // 콘솔 출력
                                mainForm.Ws_OnMessageTradingView(rawData); // 메인 출력
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine($"데이터 파싱 오류: {ex.Message}");
                            }
                        }
                    }
                }
                catch (OperationCanceledException) when (cts.IsCancellationRequested)
                {
                    // Cancellation from Stop ends the loop at once; other errors, the 10 s connect
                    // timeout among them, fall through to a 500 ms wait and retry.
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"\n[연결 오류] {DateTime.Now:HH:mm:ss} : {ex.Message}");
                }

                // 연결 실패 또는 종료 시 0.5초 대기 후 재연결 시도
                if (_running)
                    await Task.Delay(500, cts.Token).ContinueWith(_ => { });
            }

            if (_cts == cts) _running = false;
        }


    }


}
