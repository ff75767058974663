// Stands in for the Kiwoom REST API (KIWOOM_API_URL): the OAuth token for the key pair in the data
// file, the account number, USD cash, holdings, open orders, today's realised P/L, orders and
// cancels, symbol lists by market (paged by the cont-yn / next-key headers), exchange look-up and
// quotes. Every value is sent as a string with a '.' decimal point.
using System.Text.Json.Nodes;

namespace StandIn;

public static class KiwoomRest
{
    const int PageSize = 100;

    public static void Map(WebApplication app, Market m)
    {
        app.MapPost("/oauth2/token", async (HttpContext ctx) =>
        {
            var body = await ReadBody(ctx);
            lock (m.Gate)
            {
                if ((string)body["appkey"] != m.AppKey || (string)body["secretkey"] != m.SecretKey)
                    return Results.Json(new JsonObject { ["return_code"] = 3, ["return_msg"] = "유효하지 않은 appkey 또는 secretkey 입니다." });
                string token = Guid.NewGuid().ToString("N");
                // An issued token stays valid as long as this process runs, because the expires_dt
                // sent back is never checked; the real service stops accepting a token once it
                // expires.
                m.Tokens.Add(token);
                return Results.Json(new JsonObject { ["return_code"] = 0, ["return_msg"] = "정상적으로 처리되었습니다", ["token"] = token,
                    ["token_type"] = "bearer", ["expires_dt"] = DateTime.Now.AddDays(1).ToString("yyyyMMddHHmmss") });
            }
        });
        app.MapPost("/oauth2/approvalkey", () => Results.Json(new JsonObject { ["approval_key"] = Guid.NewGuid().ToString("N") }));

        foreach (var path in new[] { "/api/dostk/acnt", "/api/us/acnt", "/api/us/ordr", "/api/us/stkinfo", "/api/us/mrkcond" })
            app.MapPost(path, async (HttpContext ctx) =>
            {
                string auth = ctx.Request.Headers.Authorization.ToString();
                bool known;
                lock (m.Gate) known = auth.StartsWith("Bearer ") && m.Tokens.Contains(auth.Substring(7).Trim());
                if (!known)
                    return Results.Json(new JsonObject { ["return_code"] = 3, ["return_msg"] = "토큰이 유효하지 않습니다." }, statusCode: 401);
                var body = await ReadBody(ctx);
                string apiId = ctx.Request.Headers["api-id"].ToString();
                JsonObject reply = Answer(m, apiId, body, ctx);
                return reply == null ? Results.Json(new JsonObject { ["return_code"] = 2, ["return_msg"] = "지원하지 않는 api-id: " + apiId }, statusCode: 404)
                                     : Results.Json(reply);
            });
    }

    public static async Task<JsonObject> ReadBody(HttpContext ctx)
    {
        string text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? new JsonObject() : JsonNode.Parse(text).AsObject();
    }

    static JsonObject Ok(JsonObject o) { o["return_code"] = 0; o["return_msg"] = "정상적으로 처리되었습니다"; return o; }

    /// <summary>One page of rows: next-key carries the offset of the next page.</summary>
    static JsonObject Paged(HttpContext ctx, JsonObject top, string listName, List<JsonObject> rows)
    {
        int.TryParse(ctx.Request.Headers["next-key"].ToString(), out int from);
        var page = new JsonArray(rows.Skip(from).Take(PageSize).Select(r => (JsonNode)r).ToArray());
        bool more = from + PageSize < rows.Count;
        ctx.Response.Headers["cont-yn"] = more ? "Y" : "N";
        ctx.Response.Headers["next-key"] = more ? (from + PageSize).ToString() : "";
        top[listName] = page;
        return Ok(top);
    }

    static JsonObject Answer(Market m, string apiId, JsonObject body, HttpContext ctx)
    {
        string S(decimal d) => Market.Str(d);
        string code = ((string)body["stk_cd"] ?? "").Trim().ToUpperInvariant();
        if (apiId == "ust20000" || apiId == "ust20001")
        {
            string tradeType = (string)body["trde_tp"] ?? "00";
            decimal? limit = tradeType == "03" ? null : Market.Num(body["ord_uv"]);
            string no = m.Place(apiId == "ust20000", code, (int)Market.Num(body["ord_qty"]), limit, tradeType, out string error);
            if (no == null) return new JsonObject { ["return_code"] = 1, ["msg_cd"] = "RC4001", ["return_msg"] = error };
            return Ok(new JsonObject { ["ord_no"] = no, ["stk_nm"] = m.Find(code).Name });
        }
        if (apiId == "ust20003")
        {
            if (!m.Cancel((string)body["orig_ord_no"], out string error))
                return new JsonObject { ["return_code"] = 1, ["msg_cd"] = "RC4003", ["return_msg"] = error };
            return Ok(new JsonObject { ["ord_no"] = (string)body["orig_ord_no"] });
        }
        lock (m.Gate)
        {
            switch (apiId)
            {
                case "ka00001":
                    return Ok(new JsonObject { ["acctNo"] = m.Account });
                case "ust21160":
                    return Ok(new JsonObject { ["d4_usd_fx_entr"] = S(m.Cash) });
                case "ust21110":
                    return Ok(new JsonObject { ["result_list"] = new JsonArray(new JsonObject { ["crnc_code"] = "USD", ["fc_entra"] = S(m.Cash) }) });
                case "ust21070":
                {
                    var rows = new List<JsonObject>();
                    decimal buyTotal = 0, evalTotal = 0;
                    foreach (var (c, h) in m.Holdings)
                    {
                        var sym = m.Symbols[c];
                        decimal book = h.AvgPrice * h.Qty, eval = sym.Price * h.Qty;
                        buyTotal += book; evalTotal += eval;
                        rows.Add(new JsonObject { ["stk_cd"] = c, ["frgn_stk_nm"] = sym.Name, ["poss_qty"] = h.Qty.ToString(),
                            ["sell_alowq"] = (h.Qty - m.OpenSellQty(c)).ToString(), ["frgn_stk_book_uv"] = S(h.AvgPrice),
                            ["now_pric"] = S(sym.Price), ["frgn_stk_book_amt"] = S(book), ["evlt_amt"] = S(eval),
                            ["pl_amt"] = S(eval - book), ["pl_rt"] = S(book == 0 ? 0 : Math.Round((eval - book) / book * 100, 2)) });
                    }
                    return Paged(ctx, new JsonObject { ["tot_prch_amt"] = S(buyTotal), ["tot_evlt_amt"] = S(evalTotal),
                        ["tot_pl_amt"] = S(evalTotal - buyTotal), ["tot_pl_rt"] = S(buyTotal == 0 ? 0 : Math.Round((evalTotal - buyTotal) / buyTotal * 100, 2)) },
                        "result_list", rows);
                }
                case "ust21050":
                    return Paged(ctx, new JsonObject(), "result_list", m.Orders.Where(o => o.Open).Select(o => new JsonObject
                    {
                        ["ord_no"] = o.No, ["stk_cd"] = o.Code, ["frgn_stk_nm"] = m.Symbols[o.Code].Name, ["slby_tp"] = o.Buy ? "2" : "1",
                        ["slby_tp_nm"] = o.Buy ? "매수" : "매도", ["frgn_trde_tp"] = o.TradeType, ["ord_uv"] = S(o.Price),
                        ["ord_qty"] = o.Qty.ToString(), ["ord_remnq"] = o.Remaining.ToString(), ["ord_time"] = o.Time,
                    }).ToList());
                case "ust21630":
                    return Paged(ctx, new JsonObject { ["tot_tdy_pl_amt"] = S(m.Realised.Sum(r => r.Profit)) }, "result_list",
                        m.Realised.Select(r => new JsonObject
                        {
                            ["stk_cd"] = r.Code, ["stk_nm"] = r.Name, ["cntr_sellq"] = r.Qty.ToString(), ["avg_buy_uv"] = S(r.AvgBuy),
                            ["cntr_sella"] = S(r.SellPrice), ["tdy_pl_amt"] = S(r.Profit),
                            ["pl_rt"] = S(Math.Round((r.SellPrice - r.AvgBuy) / r.AvgBuy * 100, 2)), ["cmsn"] = "0", ["altx"] = "0",
                        }).ToList());
                case "usa10098":
                    return Ok(new JsonObject { ["list"] = new JsonArray(m.Symbols.Values.Where(s => s.Code == code)
                        .Select(s => (JsonNode)new JsonObject { ["stk_cd"] = s.Code, ["stex_tp"] = s.Exchange, ["stk_nm"] = s.Name }).ToArray()) });
                case "usa10099":
                {
                    string market = (string)body["stex_tp"];
                    return Paged(ctx, new JsonObject(), "list", m.Symbols.Values.Where(s => s.Exchange == market).Select(s => new JsonObject
                        { ["stk_cd"] = s.Code, ["stk_nm"] = s.Name, ["stex_tp"] = s.Exchange, ["isEtf"] = s.Etf }).ToList());
                }
                case "usa10100":
                {
                    var sym = m.Find(code);
                    return sym == null ? new JsonObject { ["return_code"] = 1, ["return_msg"] = "종목이 없습니다." }
                        : Ok(new JsonObject { ["stk_nm"] = sym.Name, ["stk_enm"] = sym.Name, ["stex_tp"] = sym.Exchange });
                }
                case "usa20100":
                {
                    var sym = m.Find(code);
                    if (sym == null) return new JsonObject { ["return_code"] = 1, ["return_msg"] = "종목이 없습니다." };
                    return Ok(new JsonObject { ["stk_nm"] = sym.Name, ["cur_prc"] = S(sym.Price), ["pred_pre"] = S(sym.Change),
                        ["flu_rt"] = S(sym.Rate), ["trde_qty"] = sym.Volume.ToString() });
                }
            }
        }
        return null;
    }
}
