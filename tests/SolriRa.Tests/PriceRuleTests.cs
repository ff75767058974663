/*
 * Tests each automatic sell and buy rule by pushing prices for held symbols and reading the orders
 * StandInServer records. Run starts a trading harness with market orders on both sides and the
 * three holdings, then applies the test's own rule settings. Ticks feeds prices one at a time and
 * waits for the grid to show each before sending the next, so every rule sees every price. Summary
 * returns the recorded orders as one string, such as "sell AAPL 10,sell KO 20", and tests compare
 * it whole.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolriRa.Tests
{
    /// <summary>Holdings bought at 100 (AAPL), 250 (TSLA) and 60 (KO); the rate is the move less the 0.5 fee.</summary>
    public class PriceRuleTests : StandInTests
    {
        /// <summary>
        /// Served as the account at login, so every test starts from the same quantities and
        /// average prices.
        /// </summary>
        private static readonly object Holdings = new
        {
            holdings = new[] { new { code = "AAPL", qty = "10", avgPrice = "100" }, new { code = "TSLA", qty = "4", avgPrice = "250" }, new { code = "KO", qty = "20", avgPrice = "60" } },
        };

        private static JToken[] Orders() => StandInServer.Orders();
        private static string Summary() => StandInServer.Summary();

        /// <summary>
        /// The buy condition and order types are set before the test's own settings, which
        /// therefore can override them.
        /// </summary>
        private static FormHarness Run(Action<FormHarness> settings) => FormHarness.Trading(f =>
        {
            f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "거래량상위";
            f.Get<ComboBox>("optionSellComboBox").SelectedItem = "03:시장가";
            f.Get<ComboBox>("optionBuyComboBox").SelectedItem = "03:시장가";
            settings(f);
        }, standInData: Holdings);

        /// <summary>Pushes prices one by one, each after the program has taken the one before.</summary>
        private static void Ticks(FormHarness h, string code, params string[] prices)
        {
            var stock = h.Get<DataGridView>("stockDataGridView");
            // The first price is posted only after some session has subscribed prices for the
            // code, so the program is already watching that symbol.
            Assert.True(h.Until(() => StandInServer.State()["sessions"].Any(s => s["prices"].Any(p => (string)p == code))), h.Log);
            foreach (string price in prices)
            {
                StandInServer.Post("/stand-in/price", new { code, price });
                // The grid shows prices with two decimals, so "58.5" is compared as "58.50".
                string shown = decimal.Parse(price).ToString("N2");
                h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => code.Equals(r.Cells["잔고_종목코드"].Value) && shown.Equals(r.Cells["잔고_현재가"].Value)), 5000);
            }
        }

        [Fact]
        public void TakeProfitAndStopLossSellTheWholeHolding()
        {
            using (var h = Run(f =>
            {
                f.Get<CheckBox>("takeProfitCheckBox").Checked = true;
                f.Get<NumericUpDown>("takeProfitNumericUpDown").Value = 3m;
                f.Get<CheckBox>("stopLossCheckBox").Checked = true;
                f.Get<NumericUpDown>("stopLossNumericUpDown").Value = -3m;
            }))
            {
                // AAPL at 103 is a 3% move, a rate of 2.5 after the fee, which is short of the 3
                // take-profit, so nothing is ordered; at 104 the rate is 3.5 and all 10 shares
                // sell.
                Ticks(h, "AAPL", "103");
                Assert.Empty(Orders());
                Ticks(h, "AAPL", "104");
                Assert.True(h.Until(() => Summary() == "sell AAPL 10"), h.Log + Summary());
                // KO at 58.5 is 2.5% under 60, a rate of -3.0 after the fee, which meets the -3
                // stop-loss and sells all 20 shares.
                Ticks(h, "KO", "58.5");
                Assert.True(h.Until(() => Summary() == "sell AAPL 10,sell KO 20"), h.Log + Summary());
                Assert.Contains("[구분]매도주문(이익실현)", h.Log);
            }
        }

        [Fact]
        public void TrailingStopAndTrailingLossStopSellAfterTheTurn()
        {
            using (var h = Run(f =>
            {
                f.Get<CheckBox>("sellTypeCheckBox2").Checked = true;
                f.Get<NumericUpDown>("startProfitNumericUpDown").Value = 2m;
                f.Get<NumericUpDown>("stopProfitNumericUpDown").Value = -1m;
                f.Get<CheckBox>("sellTypeCheckBox3").Checked = true;
                f.Get<NumericUpDown>("startProfitNumericUpDown3").Value = -2m;
                f.Get<NumericUpDown>("stopProfitNumericUpDown3").Value = 1m;
            }))
            {
                var stock = h.Get<DataGridView>("stockDataGridView");
                // Rates 2.5 and then 3.5 pass the start of 2 and turn AAPL to trailing; the 2.50
                // shown as the stop reference equals the 3.5 peak plus the -1 setting.
                Ticks(h, "AAPL", "103", "104");
                int aapl = stock.Rows.Cast<DataGridViewRow>().First(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value)).Index;
                Assert.Equal("트레일링", stock["잔고_구분", aapl].Value);
                Assert.Equal("2.50", stock["잔고_스탑기준율", aapl].Value);
                // Take profit turned on now also qualifies on the tick that fires the stop: one sell.
                h.Get<NumericUpDown>("takeProfitNumericUpDown").Value = 1m;
                h.Get<CheckBox>("takeProfitCheckBox").Checked = true;
                // At 102.5 the rate is 2.0, under the 2.50 reference, so the trailing stop fires;
                // take profit at 1 also holds, yet only one sell is sent and it is not logged as
                // take profit.
                Ticks(h, "AAPL", "102.5");
                Assert.True(h.Until(() => Summary() == "sell AAPL 10"), h.Log + Summary());
                Assert.DoesNotContain("[구분]매도주문(이익실현)", h.Log);

                // TSLA at 244 gives a rate of -2.9, past the -2 start of the loss trail, and 242
                // deepens it to -3.7 without an order; at 245 the rate of -2.5 is above -3.7 plus
                // 1, so all 4 shares sell.
                Ticks(h, "TSLA", "244", "242");
                Assert.Empty(Orders().Where(o => (string)o["code"] == "TSLA"));
                Ticks(h, "TSLA", "245");
                Assert.True(h.Until(() => Summary() == "sell AAPL 10,sell TSLA 4"), h.Log + Summary());
                Assert.Contains("[구분]매도주문(트레일링손실스탑)", h.Log);
            }
        }

        [Fact]
        public void PercentPriceCountsTicksUnderOneDollarInTheirOwnSize()
        {
            // 100 up 5% is 105. 0.98 up 5% is 1.029, which lands on 1.03 once at or above a
            // dollar. 1.02 down 5% (direction -1) is 0.969, kept to three decimals because it is
            // under a dollar.
            var hoga = new HogaPrice();
            Assert.Equal(105m, hoga.getHogaPercentPrice(100m, 1.05m, 1, "AAPL"));
            Assert.Equal(1.03m, hoga.getHogaPercentPrice(0.98m, 1.05m, 1, "AAPL"));
            Assert.Equal(0.969m, hoga.getHogaPercentPrice(1.02m, 1.05m, -1, "AAPL"));
        }

        [Fact]
        public void SplitSellsByRateThenTheResetRateSellsTheRestAndSplitLossSells()
        {
            using (var h = Run(f =>
            {
                f.Get<CheckBox>("divideCheckBox").Checked = true;
                f.Get<CheckBox>("divideCheckBox1").Checked = true;
                f.Get<NumericUpDown>("divideRateNumericUpDown1").Value = 2m;
                f.Get<NumericUpDown>("divideCountNumericUpDown1").Value = 50m;
                f.Get<CheckBox>("divideResetSellCheckBox").Checked = true;
                f.Get<NumericUpDown>("divideResetSellNumericUpDown").Value = 1m;
                f.Get<CheckBox>("divideLossCheckBox").Checked = true;
                f.Get<CheckBox>("divideLossCheckBox1").Checked = true;
                f.Get<NumericUpDown>("divideLossRateNumericUpDown1").Value = -2m;
                f.Get<NumericUpDown>("divideLossCountNumericUpDown1").Value = 25m;
            }))
            {
                // AAPL at 103 (rate 2.5) passes the split rate of 2 and sells 50% of 10, which is
                // 5; the grid is then awaited at 5 so the next tick works on the reduced holding.
                Ticks(h, "AAPL", "103");
                Assert.True(h.Until(() => Summary() == "sell AAPL 5"), h.Log + Summary());
                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value) && "5".Equals(r.Cells["잔고_보유수량"].Value?.ToString()))));
                // At 101 the rate drops to 0.5, at or below the reset rate of 1, so the remaining
                // 5 shares sell.
                Ticks(h, "AAPL", "101");
                Assert.True(h.Until(() => Summary() == "sell AAPL 5,sell AAPL 5"), h.Log + Summary());

                // KO's rate of -3.0 passes the -2 split-loss rate and sells 25% of 20, which is 5.
                Ticks(h, "KO", "58.5");
                Assert.True(h.Until(() => Summary().EndsWith("sell KO 5")), h.Log + Summary());
            }
        }

        [Fact]
        public void WaterBuysOnTheDropAndFireBuysOnTheRise()
        {
            using (var h = Run(f =>
            {
                f.Get<CheckBox>("waterCheckBox").Checked = true;
                f.Get<CheckBox>("waterCheckBox1").Checked = true;
                f.Get<NumericUpDown>("waterRateNumericUpDown1").Value = -2m;
                f.Get<NumericUpDown>("waterCountNumericUpDown1").Value = 300m;
                f.Get<CheckBox>("fireCheckBox").Checked = true;
                f.Get<CheckBox>("fireCheckBox1").Checked = true;
                f.Get<NumericUpDown>("fireRateNumericUpDown1").Value = 2m;
                f.Get<NumericUpDown>("fireCountNumericUpDown1").Value = 300m;
            }))
            {
                // AAPL at 98 (rate -2.5, past -2) buys 3, since 300/98 is about 3.06 and only
                // whole shares go out; TSLA at 257 (rate 2.3, past 2) buys 1 for 300. AAPL is then
                // held at 10 + 3 = 13.
                Ticks(h, "AAPL", "98");
                Assert.True(h.Until(() => Summary() == "buy AAPL 3"), h.Log + Summary());
                Ticks(h, "TSLA", "257");
                Assert.True(h.Until(() => Summary() == "buy AAPL 3,buy TSLA 1"), h.Log + Summary());
                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value) && "13".Equals(r.Cells["잔고_보유수량"].Value?.ToString()))));
            }
        }

        [Fact]
        public void ForcedLiquidationSellsANewHoldingOnceItsTimeIsUp()
        {
            // This test uses its own setup without the Holdings data, so AAPL is held only once
            // the condition entry has bought it.
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
                f.Get<ComboBox>("optionBuyComboBox").SelectedItem = "03:시장가";
                f.Get<ComboBox>("optionSellComboBox").SelectedItem = "03:시장가";
                f.Get<CheckBox>("timeSellCheckBox").Checked = true;
                f.Get<NumericUpDown>("timeSellNumericUpDown").Value = 0m;
            }))
            {
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Contains("1")));
                // The entry is posted only after the condition with seq "1" is registered.
                StandInServer.Post("/stand-in/condition", new { seq = "1", code = "AAPL", enter = true });
                var stock = h.Get<DataGridView>("stockDataGridView");
                // With a time limit of 0, the forced-liquidation cell shows something other than
                // "-" once the buy fills, and the next tick sells the 10 shares just bought.
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "AAPL".Equals(r.Cells["잔고_종목코드"].Value)
                    && !"-".Equals(r.Cells["잔고_강제청산"].Value ?? "-"))), h.Log);
                Ticks(h, "AAPL", "100.5");
                Assert.True(h.Until(() => Summary() == "buy AAPL 10,sell AAPL 10"), h.Log + Summary());
                Assert.Contains("[구분]매도주문(강제청산)", h.Log);
            }
        }
    }
}
