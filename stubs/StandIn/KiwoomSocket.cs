// Stands in for the Kiwoom WebSocket (KIWOOM_WS_URL, path /api/websocket): LOGIN with an issued
// token, a PING now and then, the condition list (GCNSRLST), condition search and registration
// (GCNSRREQ type 0 and 1), GCNSRCLR, REG/REMOVE, and REAL pushes: FE for price changes of
// registered codes, F5 for every order event, 02 for codes entering or leaving registered conditions.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn;

public class KiwoomSession
{
    public WebSocket Socket;
    public bool LoggedIn, OrderNotices;
    public HashSet<string> PriceCodes = new();
    public HashSet<string> ConditionSeqs = new();
    readonly SemaphoreSlim sendLock = new(1, 1);

    public async Task Send(JsonObject message)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(message.ToJsonString());
        await sendLock.WaitAsync();
        try { if (Socket.State == WebSocketState.Open) await Socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None); }
        catch (WebSocketException) { }
        finally { sendLock.Release(); }
    }
}

public static class KiwoomSocket
{
    public static readonly List<KiwoomSession> Sessions = new();
    public static TimeSpan PingEvery = TimeSpan.FromSeconds(60);

    static JsonObject Real(string type, string item, JsonObject values, string exchange = null)
    {
        var entry = new JsonObject { ["type"] = type, ["item"] = item, ["values"] = values };
        if (exchange != null) entry["stex_tp"] = exchange;
        return new JsonObject { ["trnm"] = "REAL", ["data"] = new JsonArray(entry) };
    }

    static void ToEach(Func<KiwoomSession, bool> wants, JsonObject message)
    {
        List<KiwoomSession> targets;
        lock (Sessions) targets = Sessions.Where(s => { lock (s) return s.LoggedIn && wants(s); }).ToList();
        foreach (var s in targets) _ = s.Send((JsonObject)message.DeepClone());
    }

    public static void Map(WebApplication app, Market m)
    {
        m.OrderEvent += values => ToEach(s => s.OrderNotices, Real("F5", (string)values["9001"], values));
        m.PriceEvent += sym =>
        {
            var values = new JsonObject { ["10"] = Market.Str(sym.Price), ["11"] = Market.Str(sym.Change),
                ["12"] = Market.Str(sym.Rate), ["13"] = sym.Volume.ToString() };
            ToEach(s => s.PriceCodes.Contains(sym.Code), Real("FE", sym.Code, values, sym.Exchange));
        };
        m.ConditionEvent += (cond, code, enter) => ToEach(s => s.ConditionSeqs.Contains(cond.Seq), Real("02", code, new JsonObject
            { ["841"] = cond.Seq, ["9001"] = code, ["843"] = enter ? "I" : "D", ["20"] = DateTime.Now.ToString("HHmmss"), ["907"] = "2" }));

        app.Map("/api/websocket", async (HttpContext ctx) =>
        {
            if (!ctx.WebSockets.IsWebSocketRequest) { ctx.Response.StatusCode = 400; return; }
            var session = new KiwoomSession { Socket = await ctx.WebSockets.AcceptWebSocketAsync() };
            lock (Sessions) Sessions.Add(session);
            using var stop = new CancellationTokenSource();
            _ = Task.Run(async () =>
            {
                while (!stop.IsCancellationRequested)
                {
                    await Task.Delay(PingEvery, stop.Token).ContinueWith(_ => { });
                    if (!stop.IsCancellationRequested) await session.Send(new JsonObject { ["trnm"] = "PING" });
                }
            });
            try
            {
                var buffer = new byte[64 * 1024];
                while (session.Socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult r;
                    var bytes = new List<byte>();
                    do
                    {
                        r = await session.Socket.ReceiveAsync(buffer, CancellationToken.None);
                        bytes.AddRange(buffer.Take(r.Count));
                    } while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    JsonObject reply;
                    lock (session) reply = Handle(m, session, JsonNode.Parse(Encoding.UTF8.GetString(bytes.ToArray())).AsObject());
                    if (reply != null) await session.Send(reply);
                }
            }
            catch (WebSocketException) { }
            finally
            {
                stop.Cancel();
                lock (Sessions) Sessions.Remove(session);
            }
        });
    }

    static JsonObject Handle(Market m, KiwoomSession s, JsonObject msg)
    {
        string trnm = (string)msg["trnm"];
        if (trnm == "LOGIN")
        {
            lock (m.Gate) s.LoggedIn = m.Tokens.Contains((string)msg["token"] ?? "");
            return new JsonObject { ["trnm"] = "LOGIN", ["return_code"] = s.LoggedIn ? 0 : 1, ["return_msg"] = s.LoggedIn ? "" : "토큰이 유효하지 않습니다." };
        }
        if (!s.LoggedIn || trnm == "PING" || trnm == "PINGPONG") return null;
        string seq = (string)msg["seq"];
        switch (trnm)
        {
            case "REG":
            case "REMOVE":
                foreach (var group in msg["data"]?.AsArray() ?? new JsonArray())
                {
                    var types = group["type"].AsArray().Select(t => (string)t).ToList();
                    if (types.Contains("F5")) s.OrderNotices = trnm == "REG";
                    if (!types.Contains("FE")) continue;
                    foreach (var item in group["item"].AsArray())
                    {
                        string code = (item is JsonObject o ? (string)o["jmcode"] : (string)item)?.Trim().ToUpperInvariant();
                        if (string.IsNullOrEmpty(code)) continue;
                        if (trnm == "REG") s.PriceCodes.Add(code); else s.PriceCodes.Remove(code);
                    }
                }
                return new JsonObject { ["trnm"] = trnm, ["return_code"] = 0, ["return_msg"] = "" };
            case "GCNSRLST":
                lock (m.Gate)
                    return new JsonObject { ["trnm"] = "GCNSRLST", ["return_code"] = 0, ["return_msg"] = "",
                        ["data"] = new JsonArray(m.Conditions.Select(c => (JsonNode)new JsonArray(c.Seq, c.Name)).ToArray()) };
            case "GCNSRREQ":
            {
                Condition cond;
                List<Symbol> members;
                lock (m.Gate)
                {
                    cond = m.Conditions.FirstOrDefault(c => c.Seq == seq);
                    members = cond == null ? new List<Symbol>() : cond.Members.Select(c => m.Symbols[c]).ToList();
                }
                if (cond == null) return new JsonObject { ["trnm"] = "GCNSRREQ", ["seq"] = seq, ["return_code"] = 1, ["return_msg"] = "조건식이 없습니다." };
                if ((string)msg["search_type"] == "1")
                {
                    s.ConditionSeqs.Add(seq);
                    return new JsonObject { ["trnm"] = "GCNSRREQ", ["seq"] = seq, ["return_code"] = 0, ["return_msg"] = "",
                        ["data"] = new JsonArray(members.Select(x => (JsonNode)new JsonObject { ["jmcode"] = x.Code, ["stex_tp"] = x.Exchange }).ToArray()) };
                }
                return new JsonObject { ["trnm"] = "GCNSRREQ", ["seq"] = seq, ["return_code"] = 0, ["return_msg"] = "", ["cont_yn"] = "N", ["next_key"] = "",
                    ["data"] = new JsonArray(members.Select(x => (JsonNode)new JsonObject { ["9001"] = x.Code, ["302"] = x.Name,
                        ["10"] = Market.Str(x.Price), ["11"] = Market.Str(x.Change), ["12"] = Market.Str(x.Rate), ["13"] = x.Volume.ToString(),
                        ["stex_tp"] = x.Exchange }).ToArray()) };
            }
            case "GCNSRCLR":
                s.ConditionSeqs.Remove(seq);
                return new JsonObject { ["trnm"] = "GCNSRCLR", ["seq"] = seq, ["return_code"] = 0, ["return_msg"] = "" };
        }
        return null;
    }

    /// <summary>Drops every Kiwoom connection without a closing handshake, as a lost network would.</summary>
    public static void DropAll()
    {
        lock (Sessions) foreach (var s in Sessions) s.Socket.Abort();
    }
}
