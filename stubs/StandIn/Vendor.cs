// Stands in for the vendor's licence server (SOLRIRA_SERVER_URL) and its signal relay WebSocket
// (SOLRIRA_SIGNAL_URL). The licence rule holds here: the three approve-key endpoints refuse every
// key, and the relay answers every connection with NOT_VALID and keeps the socket open.
// checkAppVersion compares the version the program sends with latestVersion in the data file.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn;

public static class Vendor
{
    public static readonly List<WebSocket> RelaySockets = new();

    public static void Map(WebApplication app, Market m)
    {
        foreach (var path in new[] { "/client/registerApproveKey", "/client/getApproveKeyDetail", "/client/getApproveKeyValid" })
            app.MapPost(path, () => Results.Json(new JsonObject
                { ["resultCode"] = "9001", ["resultMessage"] = "등록되지 않은 인증키입니다. 인증키를 확인하시기 바랍니다." }));

        app.MapPost("/client/checkAppVersion", async (HttpContext ctx) =>
        {
            var form = await ctx.Request.ReadFormAsync();
            string latest;
            lock (m.Gate) latest = m.LatestVersion;
            bool newer = Version.TryParse(latest, out var l) && Version.TryParse(form["appVersion"], out var sent) && l > sent;
            return Results.Json(new JsonObject { ["resultCode"] = "0000", ["resultMessage"] = "", ["versionCheck"] = newer ? "N" : "Y",
                ["appVersion"] = latest, ["updateUrl"] = "", ["updateMessage"] = newer ? "새 버전이 있습니다." : "" });
        });

        app.Map("/relay", async (HttpContext ctx) =>
        {
            if (!ctx.WebSockets.IsWebSocketRequest) { ctx.Response.StatusCode = 400; return; }
            using var socket = await ctx.WebSockets.AcceptWebSocketAsync();
            lock (RelaySockets) RelaySockets.Add(socket);
            try
            {
                byte[] refusal = Encoding.UTF8.GetBytes(new JsonObject { ["type"] = "NOT_VALID", ["message"] = "인증키가 유효하지 않습니다." }.ToJsonString());
                await socket.SendAsync(refusal, WebSocketMessageType.Text, true, CancellationToken.None);
                var buffer = new byte[8192];
                while (socket.State == WebSocketState.Open)
                {
                    var r = await socket.ReceiveAsync(buffer, CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close)
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
            }
            catch (WebSocketException) { }
            finally { lock (RelaySockets) RelaySockets.Remove(socket); }
        });
    }
}
