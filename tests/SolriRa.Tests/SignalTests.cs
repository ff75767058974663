/*
 * Relays signals and relay-control messages into a trading harness, then checks the orders
 * StandInServer records, the signal grid and the log. Signal builds the JSON for one long signal,
 * priced 100.00 on NASDAQ unless told otherwise. Run starts trading with 1000 per signal buy and,
 * when divide is set, 500 for each further buy of a symbol already held.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolriRa.Tests
{
    public class SignalTests : StandInTests
    {
        private static JToken[] Orders() => StandInServer.Orders();
        private static string Summary() => StandInServer.Summary();
        private static string Signal(string ticker, string action, string price = "100.00", string exchange = "NASDAQ") =>
            new JObject { ["exchange"] = exchange, ["ticker"] = ticker, ["price"] = price, ["action"] = action, ["position"] = "long" }.ToString();

        private static FormHarness Run(bool divide) => FormHarness.Trading(f =>
        {
            f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "거래량상위";
            f.Get<NumericUpDown>("onceAmountNumericUpDown").Value = 1000m;
            f.Get<CheckBox>("tvDivideCheckBox").Checked = divide;
            f.Get<NumericUpDown>("tvCountNumericUpDown").Value = 500m;
        });

        [Fact]
        public void OpenBuysCloseSellsAndEachSignalIsListed()
        {
            using (var h = Run(divide: false))
            {
                // A lower-case ticker and an upper-case action still buy: 1000 at 100.00 is 10
                // AAPL. The close for MSFT then sells 10.
                h.Relay(Signal("aapl", "OPEN"));
                Assert.True(h.Until(() => Summary() == "buy AAPL 10"), h.Log + Summary());
                h.Relay(Signal("MSFT", "close", "400"));
                Assert.True(h.Until(() => Summary() == "buy AAPL 10,sell MSFT 10"), h.Log + Summary());
                var grid = h.Get<DataGridView>("tradingViewGridView");
                Assert.Equal(2, grid.RowCount);
                // The grid lists the newest signal first.
                Assert.Equal(new[] { "MSFT", "AAPL" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["tradingview_ticker"].Value));

                var stock = h.Get<DataGridView>("stockDataGridView");
                // Once AAPL shows as held, a second open is refused because split buying is off,
                // and the order list stays unchanged.
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value))));
                h.Relay(Signal("AAPL", "open"));
                Assert.True(h.Until(() => h.Log.Contains("이미 보유중인 종목입니다.(분할매수 미허용)")), h.Log);
                Assert.Equal("buy AAPL 10,sell MSFT 10", Summary());
            }
        }

        [Fact]
        public void HeldCodeBuysMoreOnlyWithSplitBuy()
        {
            using (var h = Run(divide: true))
            {
                // MSFT is already held (one row); with split buying on, 500 at 400 buys 1 share.
                Assert.True(h.Until(() => h.Get<DataGridView>("stockDataGridView").RowCount == 1));
                h.Relay(Signal("MSFT", "open", "400"));
                Assert.True(h.Until(() => Summary() == "buy MSFT 1"), h.Log + Summary());
            }
        }

        [Fact]
        public void RefusedSignalsAreLoggedAndSendNothing()
        {
            using (var h = Run(divide: false))
            {
                // There are three refusals: an unsupported exchange, a zero price and an unknown
                // action. The wait is on the last one's message, and the other two are checked
                // afterwards.
                h.Relay(Signal("AAPL", "open", exchange: "LSE"));
                h.Relay(Signal("AAPL", "open", price: "0"));
                h.Relay(Signal("AAPL", "hold"));
                Assert.True(h.Until(() => h.Log.Contains("주문구분(action) 값이 정확하지 않습니다.")), h.Log);
                Assert.Contains("지원하지 않는 거래소입니다: LSE", h.Log);
                Assert.Contains("주문가격(price) 값이 정확하지 않습니다.", h.Log);

                // After stop, a valid signal is only logged; the one-second wait gives any order
                // time to reach StandInServer before the list is checked as empty.
                h.InLoop(() => h.Get<Button>("stopButton").PerformClick());
                h.Relay(Signal("AAPL", "open"));
                Assert.True(h.Until(() => h.Log.Contains("신호가 수신되었으나 자동매매 실행중이 아닙니다.")), h.Log);
                h.Wait(1000);
                Assert.Empty(Orders());
            }
        }

        [Fact]
        public void RelayMessagesStopTrading()
        {
            using (var h = Run(divide: false))
            {
                // FORCE_DISCONNECT must stop trading: the start button is enabled again and every
                // registered condition is removed.
                h.Relay("{\"type\":\"FORCE_DISCONNECT\"}");
                Assert.Contains("망고트레이딩 웹소켓이 강제 종료되었습니다.", h.Log);
                Assert.True(h.Until(() => h.Get<Button>("startButton").Enabled && FormHarness.RegisteredConditions().Length == 0));

                h.InLoop(() => h.Get<Button>("startButton").PerformClick());
                Assert.True(h.Get<Button>("stopButton").Enabled);
                // NOT_VALID and DUPLICATE_LOGIN each stop a restarted run and disable the stop
                // button; the duplicate also shows a dialog.
                h.Relay("{\"type\":\"NOT_VALID\"}");
                Assert.Contains("망고트레이딩 인증키가 유효하지 않습니다.", h.Log);
                Assert.False(h.Get<Button>("stopButton").Enabled);

                h.InLoop(() => h.Get<Button>("startButton").PerformClick());
                h.Relay("{\"type\":\"DUPLICATE_LOGIN\",\"message\":\"dup\"}");
                Assert.Contains("해당인증키는 이미 다른 프로그램에서 접속중입니다.", h.Log);
                Assert.False(h.Get<Button>("stopButton").Enabled);
                Assert.True(h.Until(() => h.Dialogs.Any(d => d.StartsWith("해당인증키는 이미"))));
            }
        }

        [Fact]
        public void DroppedSocketReconnectsInActiveHoursAndWarnsOutside()
        {
            using (var h = Run(divide: false))
            {
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Contains("2")));
                StandInServer.Post("/stand-in/drop", new { });
                // The local weekday and hour decide the expected outcome: active from Monday 10:00
                // until Saturday before 10:00, and never on Sunday.
                DateTime now = DateTime.Now;
                bool active = now.DayOfWeek == DayOfWeek.Monday ? now.Hour >= 10
                            : now.DayOfWeek == DayOfWeek.Saturday ? now.Hour < 10
                            : now.DayOfWeek != DayOfWeek.Sunday;
                if (active)
                {
                    // In active hours the client must reconnect within 30 seconds and restore
                    // order notices, condition "2" and MSFT prices on a session.
                    Assert.True(h.Until(() => StandInServer.State()["sessions"].Any(s => (bool)s["orderNotices"] && s["conditions"].Any(c => (string)c == "2")
                        && s["prices"].Any(p => (string)p == "MSFT")), 30000), h.Log);
                }
                else
                {
                    // Outside those hours no reconnect is expected, only the dialog saying so.
                    Assert.True(h.Until(() => h.Dialogs.Any(d => d.Contains("자동 재연결을 진행하지 않습니다."))), h.Log);
                }
            }
        }
    }
}
