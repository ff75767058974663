// Stands in for the Telegram Bot API (TELEGRAM_URL): sendMessage records the chat id and text
// (on the console, in telegram.log and for /stand-in/state) and answers ok.
using System.Text.Json.Nodes;

namespace StandIn;

public static class Telegram
{
    public static void Map(WebApplication app, Market m)
    {
        app.MapPost("/bot{token}/sendMessage", async (HttpContext ctx, string token) =>
        {
            var form = await ctx.Request.ReadFormAsync();
            var message = new JsonObject { ["token"] = token, ["chat_id"] = form["chat_id"].ToString(), ["text"] = form["text"].ToString() };
            int id;
            lock (m.Gate) { m.Telegram.Add(message); id = m.Telegram.Count; }
            Console.WriteLine("[telegram] " + message.ToJsonString());
            File.AppendAllText("telegram.log", message.ToJsonString() + Environment.NewLine);
            return Results.Json(new JsonObject { ["ok"] = true, ["result"] = new JsonObject
                { ["message_id"] = id, ["chat"] = new JsonObject { ["id"] = message["chat_id"].ToString() }, ["text"] = message["text"].ToString() } });
        });
    }
}
