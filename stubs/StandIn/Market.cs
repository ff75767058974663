// Stand-in state: the one Kiwoom account, its USD cash, holdings and orders, the market prices and
// the condition searches, loaded from standin-data.json. Orders are matched here for real:
// market orders fill at the current price, limit orders fill once the price crosses them.
using System.Globalization;
using System.Text.Json.Nodes;

namespace StandIn;

public class Symbol
{
    public string Code, Exchange, Name, Etf; public decimal Price, PrevClose; public long Volume;
    /// <summary>The day's change and its rate in percent, against the previous close.</summary>
    public decimal Change => Price - PrevClose;
    public decimal Rate => PrevClose == 0 ? 0 : Math.Round(Change / PrevClose * 100, 2);
}
public class Holding { public int Qty; public decimal AvgPrice; }
public class Order
{
    public string No, Code, TradeType, Time; public bool Buy; public int Qty, Remaining; public decimal Price; public bool Cancelled;
    public bool Open => Remaining > 0 && !Cancelled;
}
public class Realised { public string Code, Name; public int Qty; public decimal AvgBuy, SellPrice, Profit; }
public class Condition { public string Seq, Name; public HashSet<string> Members = new(); }

public class Market
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public readonly object Gate = new();
    public string DataPath;
    public JsonObject Data;
    public string Account, AppKey, SecretKey, LatestVersion;
    public decimal Cash;
    public Dictionary<string, Symbol> Symbols = new();
    public Dictionary<string, Holding> Holdings = new();
    public List<Order> Orders = new();
    public List<Realised> Realised = new();
    public List<Condition> Conditions = new();
    public HashSet<string> Tokens = new();
    public List<JsonObject> Telegram = new();
    int nextOrderNo = 1;

    /// <summary>F5 order notices for the WebSocket sessions.</summary>
    public event Action<JsonObject> OrderEvent;
    /// <summary>A price change of one code (FE).</summary>
    public event Action<Symbol> PriceEvent;
    /// <summary>A code entering (true) or leaving a condition (S2/02).</summary>
    public event Action<Condition, string, bool> ConditionEvent;

    public static decimal Num(JsonNode n) => decimal.TryParse(n?.ToString(), NumberStyles.Any, Inv, out var d) ? d : 0m;
    public static string Str(decimal d) => d.ToString("0.####", Inv);

    public Market(string dataPath) { DataPath = dataPath; Load(null); }

    /// <summary>Starts again from the data file; top-level fields in overrides replace the file's.</summary>
    public void Load(JsonObject overrides)
    {
        lock (Gate)
        {
            Data = JsonNode.Parse(File.ReadAllText(DataPath)).AsObject();
            if (overrides != null)
                foreach (var kv in overrides) Data[kv.Key] = kv.Value?.DeepClone();
            Account = (string)Data["account"]; AppKey = (string)Data["appKey"]; SecretKey = (string)Data["secretKey"];
            LatestVersion = (string)Data["latestVersion"]; Cash = Num(Data["usdCash"]);
            Symbols.Clear(); Holdings.Clear(); Orders.Clear(); Realised.Clear(); Conditions.Clear(); Telegram.Clear();
            foreach (var s in Data["symbols"].AsArray())
                Symbols[(string)s["code"]] = new Symbol { Code = (string)s["code"], Exchange = (string)s["exchange"], Name = (string)s["name"],
                    Etf = (string)s["etf"] ?? "N", Price = Num(s["price"]), PrevClose = Num(s["prevClose"]) };
            foreach (var h in Data["holdings"].AsArray())
                Holdings[(string)h["code"]] = new Holding { Qty = (int)Num(h["qty"]), AvgPrice = Num(h["avgPrice"]) };
            foreach (var c in Data["conditions"].AsArray())
            {
                var cond = new Condition { Seq = (string)c["seq"], Name = (string)c["name"] };
                foreach (var m in c["members"].AsArray()) cond.Members.Add((string)m);
                Conditions.Add(cond);
            }
        }
    }

    public Symbol Find(string code) => code != null && Symbols.TryGetValue(code.Trim().ToUpperInvariant(), out var s) ? s : null;

    public int OpenSellQty(string code) => Orders.Where(o => o.Open && !o.Buy && o.Code == code).Sum(o => o.Remaining);

    /// <summary>Places an order; returns the order number, or an error message in error.</summary>
    public string Place(bool buy, string code, int qty, decimal? limit, string tradeType, out string error)
    {
        Order order;
        lock (Gate)
        {
            error = null;
            var sym = Find(code);
            if (sym == null) { error = "종목코드가 올바르지 않습니다."; return null; }
            if (qty <= 0) { error = "주문수량이 올바르지 않습니다."; return null; }
            decimal price = limit ?? sym.Price;
            if (buy && qty * price > Cash) { error = "주문가능금액이 부족합니다."; return null; }
            Holdings.TryGetValue(sym.Code, out var held);
            if (!buy && qty > (held?.Qty ?? 0) - OpenSellQty(sym.Code)) { error = "매도가능수량이 부족합니다."; return null; }
            order = new Order { No = (nextOrderNo++).ToString("D7"), Code = sym.Code, Buy = buy, Qty = qty, Remaining = qty,
                Price = limit ?? 0m, TradeType = tradeType, Time = DateTime.Now.ToString("HHmmss") };
            Orders.Add(order);
        }
        Notify(order, "접수", 0, 0m);
        TryFill(order);
        return order.No;
    }

    public bool Cancel(string orderNo, out string error)
    {
        Order order;
        lock (Gate)
        {
            error = null;
            order = Orders.FirstOrDefault(o => o.No == orderNo);
            if (order == null || !order.Open) { error = "취소할 주문이 없습니다."; return false; }
            order.Cancelled = true;
        }
        Notify(order, "취소확인", 0, 0m, 0);
        return true;
    }

    /// <summary>Fills the order at the current price when it is a market order or marketable.</summary>
    void TryFill(Order o)
    {
        decimal fillPrice; int qty;
        lock (Gate)
        {
            var sym = Symbols[o.Code];
            bool marketable = o.Price == 0m || (o.Buy ? o.Price >= sym.Price : o.Price <= sym.Price);
            if (!o.Open || !marketable) return;
            fillPrice = sym.Price; qty = o.Remaining;
            Holdings.TryGetValue(o.Code, out var held);
            if (o.Buy)
            {
                if (held == null) Holdings[o.Code] = held = new Holding();
                held.AvgPrice = (held.AvgPrice * held.Qty + fillPrice * qty) / (held.Qty + qty);
                held.Qty += qty;
                Cash -= fillPrice * qty;
            }
            else
            {
                held.Qty -= qty;
                Cash += fillPrice * qty;
                Realised.Add(new Realised { Code = o.Code, Name = sym.Name, Qty = qty, AvgBuy = held.AvgPrice, SellPrice = fillPrice,
                    Profit = (fillPrice - held.AvgPrice) * qty });
                if (held.Qty == 0) Holdings.Remove(o.Code);
            }
            sym.Volume += qty;
            o.Remaining = 0;
        }
        Notify(o, "체결", qty, fillPrice);
    }

    void Notify(Order o, string status, int fillQty, decimal fillPrice, int? remaining = null)
    {
        var sym = Symbols[o.Code];
        OrderEvent?.Invoke(new JsonObject
        {
            ["9201"] = Account, ["9001"] = o.Code, ["9203"] = o.No, ["302"] = sym.Name, ["907"] = o.Buy ? "2" : "1",
            ["900"] = o.Qty.ToString(), ["902"] = (remaining ?? o.Remaining).ToString(), ["911"] = fillQty > 0 ? fillQty.ToString() : "",
            ["910"] = fillQty > 0 ? Str(fillPrice) : "", ["913"] = status, ["905"] = o.TradeType,
        });
    }

    /// <summary>Sets a price, pushes it to whoever watches the code and fills the limit orders it crosses.</summary>
    public void SetPrice(string code, decimal price)
    {
        var sym = Find(code) ?? throw new ArgumentException("unknown code " + code);
        lock (Gate) sym.Price = price;
        PriceEvent?.Invoke(sym);
        List<Order> open;
        lock (Gate) open = Orders.Where(o => o.Open && o.Code == sym.Code).ToList();
        foreach (var o in open) TryFill(o);
    }

    public void MoveInCondition(string seq, string code, bool enter)
    {
        var cond = Conditions.FirstOrDefault(c => c.Seq == seq) ?? throw new ArgumentException("unknown condition " + seq);
        var sym = Find(code) ?? throw new ArgumentException("unknown code " + code);
        lock (Gate) { if (enter) cond.Members.Add(sym.Code); else cond.Members.Remove(sym.Code); }
        ConditionEvent?.Invoke(cond, sym.Code, enter);
    }
}
