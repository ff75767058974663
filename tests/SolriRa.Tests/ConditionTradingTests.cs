using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolriRa.Tests
{
    public class ConditionTradingTests : StandInTests
    {
        /// <summary>
        /// Called again inside each Until, so every poll sees orders the program placed since the
        /// last one.
        /// </summary>
        private static JToken[] Orders() => StandInServer.Orders();

        /// <summary>A holding's saved settings in Profile_N/orderList.json.</summary>
        private static JToken SavedOrder(string code) =>
            JArray.Parse(System.IO.File.ReadAllText(Constants.ORDER_FILE_PATH)).Single(o => (string)o["종목코드"] == code);

        [Fact]
        public void StartRegistersChosenConditionsAndStopClearsThem()
        {
            // The lambda runs in the first, logged-in run before its settings are saved; the
            // harness returned is the second run, already trading.
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<ComboBox>("sellConditionComboBox").SelectedItem = "매도신호";
            }))
            {
                // RegisteredConditions is deduplicated and sorted, so the order in which the buy
                // and sell seqs went out does not matter; h.Log is the failure message.
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().SequenceEqual(new[] { "1", "3" })), h.Log);
                Assert.Contains("[매수조건식]급등주", h.Log);
                Assert.False(h.Get<ComboBox>("sellConditionComboBox").Enabled);

                // The click runs inside the message loop, where the program's clicks run, so its
                // replies come back to the UI thread.
                h.InLoop(() => h.Get<Button>("stopButton").PerformClick());
                Assert.Contains("자동매매가 중지되었습니다.", h.Log);
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Length == 0));
                Assert.True(h.Get<ComboBox>("buyConditionComboBox").Enabled);
                Assert.True(h.Get<Button>("startButton").Enabled);
            }
        }

        [Fact]
        public void StartRefusesWithoutLoginAndWithDuplicateConditions()
        {
            // The first run saves 급등주 as the only buy condition, so this run starts normally
            // before being stopped.
            using (var h = FormHarness.Trading(f => f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주"))
            {
                h.InLoop(() => h.Get<Button>("stopButton").PerformClick());
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Length == 0));
                // The same condition is now chosen in a second buy box, which start must refuse
                // with a dialog.
                h.Get<ComboBox>("buyConditionComboBox2").SelectedItem = "급등주";
                h.InLoop(() => h.Get<Button>("startButton").PerformClick());
                Assert.Contains("조건검색식은 중복해서 설정하실 수 없습니다.", h.Dialogs);
                Assert.True(h.Get<Button>("startButton").Enabled);
                h.Wait(2500);
                Assert.Empty(FormHarness.RegisteredConditions());
            }
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                var tabs = f.Get<TabControl>("tabControl3");
                tabs.SelectedTab = tabs.TabPages["인증키등록"];
                f.Get<Button>("btnViewApiKey").PerformClick();
                // The key saved with these settings is WRONG-KEY, so the next run is expected not
                // to start and to show the login dialog instead.
                f.Get<TextBox>("apiKeyTextBox").Text = "WRONG-KEY";
            }, expectStart: false))
            {
                Assert.True(h.Until(() => h.Dialogs.Contains("먼저 로그인 하시기 바랍니다.")), h.Log);
            }
        }

        [Fact]
        public void ConditionHitsBuyOnEntryMarkExitsAndSellOnSellCondition()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
                f.Get<ComboBox>("optionBuyComboBox").SelectedItem = "03:시장가";
                f.Get<ComboBox>("sellConditionComboBox").SelectedItem = "매도신호";
                // Sell rate 50 on the MSFT holding of 10 gives the 5 shares expected when the sell
                // condition hits.
                f.Get<NumericUpDown>("sellCondRateNumericUpDown").Value = 50m;
                f.Get<ComboBox>("optionSellComboBox").SelectedItem = "03:시장가";
            }))
            {
                var found = h.Get<DataGridView>("conditionItemDataGridView");
                // TSLA is already in condition 1 when trading starts, so it is listed as 포착
                // without any order being placed for it.
                Assert.True(h.Until(() => found.Rows.Cast<DataGridViewRow>().Any(r => "TSLA".Equals(r.Cells["조건종목_종목코드"].Value) && "포착".Equals(r.Cells["조건종목_구분"].Value))), h.Log);
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().SequenceEqual(new[] { "1", "3" })));

                // Only a code entering after registration triggers a buy; AAPL's entry is pushed
                // as a real-time condition event.
                StandInServer.Post("/stand-in/condition", new { seq = "1", code = "AAPL", enter = true });
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "AAPL")), h.Log);
                JToken buy = Orders().Single(o => (string)o["code"] == "AAPL");
                Assert.Equal("buy", (string)buy["side"]);
                Assert.Equal(10, (int)buy["qty"]);
                Assert.Equal("03", (string)buy["type"]);

                var auto = h.Get<DataGridView>("autoDataGridView");
                Assert.True(h.Until(() => auto.Rows.Cast<DataGridViewRow>().Any(r => "매수체결".Equals(r.Cells["자동_구분"].Value))), h.Log);
                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value))), h.Log);

                StandInServer.Post("/stand-in/condition", new { seq = "1", code = "AAPL", enter = false });
                // The failure message lists each found row as code/kind, to show what the grid
                // held instead.
                Assert.True(h.Until(() => found.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["조건종목_종목코드"].Value) && "이탈".Equals(r.Cells["조건종목_구분"].Value))),
                    string.Join(",", found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["조건종목_종목코드"].Value + "/" + r.Cells["조건종목_구분"].Value)));
                // Leaving a condition removes the code from that condition's item list, while the
                // grid keeps an 이탈 row.
                Assert.DoesNotContain(Common.conditionObjectList.Single(c => c.조건식번호 == "1").itemObjectList, i => i.종목코드 == "AAPL");

                // Seq 3 is the sell condition, so an entry there sells the holding rather than
                // buying.
                StandInServer.Post("/stand-in/condition", new { seq = "3", code = "MSFT", enter = true });
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "MSFT")), h.Log);
                JToken sell = Orders().Single(o => (string)o["code"] == "MSFT");
                Assert.Equal("sell", (string)sell["side"]);
                Assert.Equal(5, (int)sell["qty"]);
                var sellRows = h.Get<DataGridView>("conditionISellDataGridView");
                Assert.True(h.Until(() => sellRows.RowCount == 1 && "MSFT".Equals(sellRows["매도조건_종목코드", 0].Value)));
                Assert.True(h.Until(() => auto.Rows.Cast<DataGridViewRow>().Any(r => "매도체결".Equals(r.Cells["자동_구분"].Value))), h.Log);
            }
        }

        [Fact]
        public void BalanceGridButtonsSellHalfThenAllAndSaveExclusions()
        {
            // asProgram leaves the window unshown so RunAsProgram can show it through one
            // Application.Run.
            using (var h = new FormHarness(asProgram: true))
            {
                h.RunAsProgram(() =>
                {
                    h.LoginBehindLicence();
                    var stock = h.Get<DataGridView>("stockDataGridView");
                    // The default data gives one holding, MSFT, so every click below uses row 0.
                    Assert.True(h.Until(() => stock.RowCount == 1));

                    h.ClickCell("stockDataGridView", "잔고_매수제외", 0);
                    // Read straight after the click with no wait: the exclusion is written to the
                    // profile's order file by the click itself.
                    Assert.True((bool)SavedOrder("MSFT")["매수제외"]);
                    Assert.True(h.Log.Contains("[매수제외설정][Microsoft Corp][True]"), h.Log);

                    h.ClickCell("stockDataGridView", "잔고_절반매도", 0);
                    Assert.True(h.Until(() => Orders().Length == 1), h.Log);
                    // Half of the holding of 10 is 5 shares.
                    Assert.Equal(5, (int)Orders()[0]["qty"]);
                    Assert.True(h.Until(() => "5".Equals(stock["잔고_가능수량", 0].Value?.ToString())), h.Log);
                    // The exclusion set earlier survives the balance refresh that follows the
                    // sale.
                    Assert.True((bool)stock["잔고_매수제외", 0].Value);

                    h.ClickCell("stockDataGridView", "잔고_매도", 0);
                    Assert.True(h.Until(() => Orders().Length == 2), h.Log);
                    // The plain 매도 button sells what is left, the other 5, and the row disappears
                    // once nothing is held.
                    Assert.Equal(5, (int)Orders()[1]["qty"]);
                    Assert.All(Orders(), o => Assert.Equal("sell", (string)o["side"]));
                    Assert.True(h.Until(() => stock.RowCount == 0), h.Log);
                });
            }
        }

        [Fact]
        public void SellAllButtonSellsTheShareOfEveryHoldingNotExcluded()
        {
            var holdings = new[] { new { code = "MSFT", qty = "10", avgPrice = "390" }, new { code = "KO", qty = "20", avgPrice = "59" }, new { code = "AAPL", qty = "4", avgPrice = "90" } };
            using (var h = new FormHarness(standInData: new { holdings }, asProgram: true))
            {
                h.RunAsProgram(() =>
                {
                    h.LoginBehindLicence();
                    var stock = h.Get<DataGridView>("stockDataGridView");
                    Assert.True(h.Until(() => stock.RowCount == 3));
                    int aapl = stock.Rows.Cast<DataGridViewRow>().First(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value)).Index;
                    // AAPL is excluded from selling, so the sell-all run must skip it.
                    h.ClickCell("stockDataGridView", "잔고_매도제외", aapl);
                    Assert.True(h.Log.Contains("[매도제외설정][Apple Inc][True]"), h.Log);
                    Assert.True((bool)SavedOrder("AAPL")["매도제외"]);
                    // At 50 percent: KO 20 gives 10, MSFT 10 gives 5, AAPL gives nothing.
                    h.Get<NumericUpDown>("allSellNumericUpDown").Value = 50m;

                    var sellAll = h.Get<Button>("allSellStockButton");
                    h.InLoop(() => sellAll.Focus());
                    object koLeft = null;
                    // The click and the read share one turn of the loop, so koLeft shows the grid
                    // as the click handler left it, before any reply arrives.
                    h.InLoop(() =>
                    {
                        sellAll.PerformClick();
                        koLeft = stock.Rows.Cast<DataGridViewRow>().First(r => "KO".Equals(r.Cells["잔고_종목코드"].Value)).Cells["잔고_가능수량"].Value;
                    });
                    Assert.Equal("10", koLeft?.ToString());
                    Assert.True(h.Until(() => Orders().Length == 2), h.Log);
                    // Sorted as code:qty strings, so the order in which the two sells went out
                    // does not matter.
                    Assert.Equal(new[] { "KO:10", "MSFT:5" }, Orders().Select(o => (string)o["code"] + ":" + (int)o["qty"]).OrderBy(x => x));
                    Assert.Contains("전체종목매도가 실행되었습니다.", h.Log);
                    Assert.True(h.Until(() => "10".Equals(stock.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => "KO".Equals(r.Cells["잔고_종목코드"].Value))?.Cells["잔고_가능수량"].Value?.ToString())), h.Log);
                    Assert.True((bool)stock.Rows.Cast<DataGridViewRow>().First(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value)).Cells["잔고_매도제외"].Value);
                    Assert.True((bool)SavedOrder("AAPL")["매도제외"]);
                });
            }
        }

        [Fact]
        public void LimitBuyRestsTicksBelowQuoteAndCancelButtonCancelsIt()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
                // -2 places the limit price two ticks below the quote.
                f.Get<NumericUpDown>("buyHogaNumericUpDown").Value = -2m;
            }))
            {
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Contains("1")));
                StandInServer.Post("/stand-in/condition", new { seq = "1", code = "AAPL", enter = true });
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "AAPL")), h.Log);
                JToken order = Orders().Single(o => (string)o["code"] == "AAPL");
                Assert.Equal("99.98", (string)order["price"]);
                // Below the quote the limit order rests unfilled, so all 10 remain and it shows in
                // the outstanding grid.
                Assert.Equal(10, (int)order["remaining"]);

                var open = h.Get<DataGridView>("outstandingDataGridView");
                Assert.True(h.Until(() => open.RowCount == 1), h.Log);
                h.ClickCell("outstandingDataGridView", "미체결_주문취소", 0);
                Assert.True(h.Until(() => (bool)Orders().Single(o => (string)o["code"] == "AAPL")["cancelled"]), h.Log);
                // buyItemList is a private list of MainForm, read by reflection; a cancelled buy
                // must drop the code from it.
                var bought = (System.Collections.Generic.List<ItemInfo>)h.Private("buyItemList");
                Assert.True(h.Until(() => !bought.Any(i => i.itemCode == "AAPL")));
            }
        }

        [Fact]
        public void ConditionRowButtonBuysTheListedCode()
        {
            // Only the first run is done here; the saved settings start a second run through
            // RunAsProgram instead of Trading.
            string saved = FormHarness.TradingSettings(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
            });
            using (var h = new FormHarness(saved, asProgram: true))
            {
                h.RunAsProgram(() =>
                {
                    // StartTrading runs inside the program's own loop here, so its waits pump
                    // messages without starting another loop.
                    h.StartTrading();
                    var found = h.Get<DataGridView>("conditionItemDataGridView");
                    Assert.True(h.Until(() => found.Rows.Cast<DataGridViewRow>().Any(r => "TSLA".Equals(r.Cells["조건종목_종목코드"].Value))), h.Log);
                    int tsla = found.Rows.Cast<DataGridViewRow>().First(r => "TSLA".Equals(r.Cells["조건종목_종목코드"].Value)).Index;
                    // TSLA was already in the condition at start, so no order exists until the
                    // row's button is clicked.
                    Assert.Empty(Orders());
                    h.ClickCell("conditionItemDataGridView", "조건종목_매수", tsla);
                    Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "TSLA" && (string)o["side"] == "buy" && (int)o["qty"] == 4)), h.Log);
                    Assert.Contains("[수동매수][Tesla Inc]", h.Log);
                });
            }
        }
    }
}
