using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolriRa.Tests
{
    public class TimerJobTests : StandInTests
    {
        private static JToken[] Orders() => StandInServer.Orders();
        private static string Summary() => string.Join(",", Orders().Select(o => o["side"] + " " + o["code"] + " " + o["qty"] + "@" + o["price"] + (o.Value<bool>("cancelled") ? " cancelled" : "")));

        [Fact]
        public void SellAllRunsAtTheSetMinute()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<CheckBox>("allSellCheckBox").Checked = true;
            }))
            {
                // Setting the picker to the current time makes the sell-all minute the present
                // one, which starts the job.
                h.Get<DateTimePicker>("allSellDateTimePicker").Value = DateTime.Now;
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "MSFT")), h.Log);
                Assert.Equal("sell MSFT 10@400", Summary());
                Assert.Contains("당일청산(시간) 프로세스가 실행 되었습니다.", h.Log);
            }
        }

        [Fact]
        public void DayProfitAndDayLossLiquidateEveryHolding()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<CheckBox>("profitSellCheckBox").Checked = true;
                f.Get<NumericUpDown>("profitSellnumericUpDown").Value = 50m;
            }))
            {
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "MSFT")), h.Log);
                Assert.Equal("sell MSFT 10@400", Summary());
                Assert.Contains("당일이익청산(USD) 프로세스가 실행 되었습니다.", h.Log);
            }
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<CheckBox>("lossSellCheckBox").Checked = true;
                f.Get<NumericUpDown>("lossSellnumericUpDown").Value = -50m;
            }))
            {
                // The three-second pause with no orders shows the -50 loss threshold is not met at
                // the starting price; only after MSFT drops to 382 is the holding sold.
                h.Wait(3000);
                Assert.Empty(Orders());
                StandInServer.Post("/stand-in/price", new { code = "MSFT", price = "382" });
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "MSFT")), h.Log);
                Assert.Equal("sell MSFT 10@382", Summary());
                Assert.Contains("당일손실청산(USD) 프로세스가 실행 되었습니다.", h.Log);
            }
        }

        [Fact]
        public void UnfilledOrdersAreCancelledAfterTheWaitAndSentAgainAtMarket()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
                f.Get<NumericUpDown>("buyHogaNumericUpDown").Value = -2m;
                f.Get<CheckBox>("buyCancelCheckBox").Checked = true;
                f.Get<NumericUpDown>("buyWaitSecondNumericUpDown").Value = 1m;
                f.Get<CheckBox>("buyCancelDirectCheckBox").Checked = true;
                f.Get<NumericUpDown>("sellHogaNumericUpDown").Value = 2m;
                f.Get<CheckBox>("sellCancelCheckBox").Checked = true;
                f.Get<NumericUpDown>("sellWaitSecondNumericUpDown").Value = 1m;
                f.Get<CheckBox>("sellCancelDirectCheckBox").Checked = true;
            }))
            {
                // The entry event is posted only after condition 1 is registered, so the program
                // is listening when it arrives.
                Assert.True(h.Until(() => FormHarness.RegisteredConditions().Contains("1")));
                StandInServer.Post("/stand-in/condition", new { seq = "1", code = "AAPL", enter = true });
                // Two orders are expected: the limit buy two ticks below price (99.98), cancelled
                // after the one-second wait, then its market resend at price 0, which is fully
                // filled once remaining reaches 0.
                Assert.True(h.Until(() => Orders().Length == 2 && (int)Orders()[1]["remaining"] == 0, 20000), h.Log + Summary());
                Assert.Equal("buy AAPL 10@99.98 cancelled,buy AAPL 10@0", Summary());

                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.Rows.Cast<DataGridViewRow>().Any(r => "MSFT".Equals(r.Cells["잔고_종목코드"].Value))));
                int msft = stock.Rows.Cast<DataGridViewRow>().First(r => "MSFT".Equals(r.Cells["잔고_종목코드"].Value)).Index;
                // Half-selling the 10-share MSFT row sells 5, first at two ticks up (400.02), then
                // at market after the cancel; Skip(2) drops the two buy orders from the earlier
                // step.
                h.ClickCell("stockDataGridView", "잔고_절반매도", msft);
                Assert.True(h.Until(() => Orders().Length == 4 && (int)Orders()[3]["remaining"] == 0, 20000), h.Log + Summary());
                Assert.Equal("sell MSFT 5@400.02 cancelled,sell MSFT 5@0", string.Join(",", Summary().Split(',').Skip(2)));
            }
        }

        [Fact]
        public void ScheduledAllBuyBuysTheTickedRowKinds()
        {
            using (var h = FormHarness.Trading(f =>
            {
                f.Get<ComboBox>("buyConditionComboBox").SelectedItem = "급등주";
                f.Get<NumericUpDown>("buyCondAmountNumericUpDown").Value = 1000m;
                f.Get<CheckBox>("allBuyCheckBox").Checked = true;
                f.Get<CheckBox>("allBuyItem1CheckBox").Checked = true;
            }))
            {
                var found = h.Get<DataGridView>("conditionItemDataGridView");
                // The scheduled buy is only triggered once the first found row is marked "포착".
                Assert.True(h.Until(() => found.RowCount > 0 && "포착".Equals(found["조건종목_구분", 0].Value)));
                h.Get<DateTimePicker>("allBuyDateTimePicker").Value = DateTime.Now;
                Assert.True(h.Until(() => Orders().Any(o => (string)o["code"] == "TSLA")), h.Log);
                // Every order, including any resends, must be a market buy of 4 TSLA.
                Assert.All(Summary().Split(','), o => Assert.Equal("buy TSLA 4@0", o));
                Assert.Contains("[당일매수(종가)가 실행 되었습니다]", h.Log);
            }
        }
    }
}
