// The stand-in for every outside server SolriRa talks to, on one loopback port:
//   Kiwoom REST (KiwoomRest.cs), Kiwoom WebSocket (KiwoomSocket.cs), the vendor's licence server
//   and signal relay (Vendor.cs) and Telegram (Telegram.cs), over the state in Market.cs.
// Start: dotnet StandIn.dll [--urls http://127.0.0.1:5080] [--data standin-data.json]
// Control endpoints for whoever drives a try or a test, plain JSON under /stand-in/:
//   POST price {"code","price"}       sets a price, pushes FE and fills the limit orders it crosses
//   POST condition {"seq","code","enter"}  makes a code enter (true) or leave a condition, pushes 02
//   POST drop                         drops every WebSocket connection
//   POST reset {field: value, ...}    starts again from the data file, top-level fields replaced
//   GET  state                        cash, holdings, orders, registrations and Telegram messages
using System.Text.Json.Nodes;
using StandIn;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"])) builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
app.UseWebSockets();

var market = new Market(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "standin-data.json"));
KiwoomRest.Map(app, market);
KiwoomSocket.Map(app, market);
Vendor.Map(app, market);
Telegram.Map(app, market);

app.MapPost("/stand-in/price", async (HttpContext ctx) =>
{
    var b = await KiwoomRest.ReadBody(ctx);
    market.SetPrice((string)b["code"], Market.Num(b["price"]));
    return Results.Ok();
});
app.MapPost("/stand-in/condition", async (HttpContext ctx) =>
{
    var b = await KiwoomRest.ReadBody(ctx);
    market.MoveInCondition((string)b["seq"], (string)b["code"], (bool)b["enter"]);
    return Results.Ok();
});
app.MapPost("/stand-in/drop", () =>
{
    KiwoomSocket.DropAll();
    lock (Vendor.RelaySockets) foreach (var s in Vendor.RelaySockets) s.Abort();
    return Results.Ok();
});
app.MapPost("/stand-in/reset", async (HttpContext ctx) =>
{
    market.Load(await KiwoomRest.ReadBody(ctx));
    return Results.Ok();
});
app.MapGet("/stand-in/state", () =>
{
    lock (market.Gate)
    {
        var state = new JsonObject
        {
            ["cash"] = Market.Str(market.Cash),
            ["holdings"] = new JsonObject(market.Holdings.Select(h => KeyValuePair.Create(h.Key, (JsonNode)new JsonObject
                { ["qty"] = h.Value.Qty, ["avgPrice"] = Market.Str(h.Value.AvgPrice) }))),
            ["orders"] = new JsonArray(market.Orders.Select(o => (JsonNode)new JsonObject
            {
                ["no"] = o.No, ["code"] = o.Code, ["side"] = o.Buy ? "buy" : "sell", ["qty"] = o.Qty, ["remaining"] = o.Remaining,
                ["price"] = Market.Str(o.Price), ["type"] = o.TradeType, ["cancelled"] = o.Cancelled,
            }).ToArray()),
            ["telegram"] = new JsonArray(market.Telegram.Select(t => t.DeepClone()).ToArray()),
        };
        lock (KiwoomSocket.Sessions)
            state["sessions"] = new JsonArray(KiwoomSocket.Sessions.Select(s => { lock (s) return (JsonNode)new JsonObject
            {
                ["loggedIn"] = s.LoggedIn, ["orderNotices"] = s.OrderNotices,
                ["prices"] = new JsonArray(s.PriceCodes.Select(c => (JsonNode)c).ToArray()),
                ["conditions"] = new JsonArray(s.ConditionSeqs.Select(c => (JsonNode)c).ToArray()),
            }; }).ToArray());
        return Results.Json(state);
    }
});

app.Run();
