/*
 * Checks the smaller windows and controls around the main form: the help and update windows, the
 * scheduler and manual buttons when nothing can open, the signal reset, grid sorting, tooltips and
 * exit confirmation. Menu finds a top-level menu item by its text, and raised dialogs and windows
 * are read back from h.Dialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolriRa.Tests
{
    public class SmallWindowTests : StandInTests
    {
        private static ToolStripItem Menu(FormHarness h, string text) =>
            h.Form.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text);

        [Fact]
        public void HelpOpensCentredAndUpdateButtonAndMenuOpenTheUpdateWindow()
        {
            using (var h = new FormHarness())
            {
                Menu(h, "도움말").PerformClick();
                // Exactly one help window must be open after the menu click.
                HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
                Assert.Contains(Constants.APP_VERSION, string.Join(" ", help.Controls.Cast<Control>().Select(c => c.Text)));
                // Centres are compared within one pixel because halving an odd width drops the
                // remainder.
                int formCentre = h.Form.Location.X + h.Form.Width / 2, helpCentre = help.Location.X + help.Width / 2;
                Assert.InRange(helpCentre - formCentre, -1, 1);
                help.Close();

                // Both the menu item and the button open the update window, and each opening is
                // recorded under the window's type name.
                h.InLoop(() => Menu(h, "업데이트").PerformClick());
                h.InLoop(() => h.Get<Button>("updateButton").PerformClick());
                Assert.Equal(2, h.Dialogs.Count(d => d == nameof(UpdateForm)));
            }
        }

        [Fact]
        public void SchedulerMenuAndManualButtonShowTheirMessageWhenNothingStarts()
        {
            using (var h = new FormHarness())
            {
                h.InLoop(() => Menu(h, "망고스케줄").PerformClick());
                Assert.Contains(h.Dialogs, d => d.StartsWith("망고스케줄 프로그램을 시작 하실 수 없습니다."));

                // No browser opens the address here: the program says so and stays up.
                h.InLoop(() => h.Get<Button>("manualButton").PerformClick());
                Assert.Contains(h.Dialogs, d => d.StartsWith("매뉴얼 페이지를 여실 수 없습니다."));
                Assert.True(h.Form.Visible && !h.Form.IsDisposed);
            }
        }

        [Fact]
        public void BuyResetTooltipAndNumericSort()
        {
            var holdings = new[] { new { code = "MSFT", qty = "10", avgPrice = "390" }, new { code = "KO", qty = "20", avgPrice = "59" }, new { code = "AAPL", qty = "4", avgPrice = "90" } };
            using (var h = new FormHarness(standInData: new { holdings }))
            {
                h.LoginBehindLicence();
                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.RowCount == 3));
                // The grid is sorted directly by current price and must come out as KO, AAPL, MSFT
                // by value.
                stock.Sort(stock.Columns["잔고_현재가"], System.ComponentModel.ListSortDirection.Ascending);
                Assert.Equal(new[] { "KO", "AAPL", "MSFT" }, stock.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["잔고_종목코드"].Value));

                // A bare signal with no position still lands in the signal grid; the reset button
                // empties the grid and logs the reset.
                h.Relay("{\"exchange\":\"NASDAQ\",\"ticker\":\"AAPL\",\"price\":\"100\",\"action\":\"open\"}");
                Assert.Equal(1, h.Get<DataGridView>("tradingViewGridView").RowCount);
                h.Get<Button>("buyResetButton").PerformClick();
                Assert.Equal(0, h.Get<DataGridView>("tradingViewGridView").RowCount);
                Assert.Contains("자동매수/매도 한 종목이 리셋 되었습니다.", h.Log);

                // toolTip1 is a private field read through h.Private, and its Active flag follows
                // the checkbox both ways.
                var tips = (ToolTip)h.Private("toolTip1");
                h.Get<CheckBox>("toolTipShowCheckBox").Checked = false;
                Assert.False(tips.Active);
                h.Get<CheckBox>("toolTipShowCheckBox").Checked = true;
                Assert.True(tips.Active);
            }
        }

        [Fact]
        public void ExitNoKeepsTheWindowAndYesClosesItThroughFormClosed()
        {
            using (var h = new FormHarness(asProgram: true))
            {
                bool closed = false;
                h.Form.FormClosed += (s, e) => closed = true;
                h.RunAsProgram(() =>
                {
                    // Answering No must leave the form visible with FormClosed not raised.
                    h.Answer = DialogResult.No;
                    h.InLoop(() => h.Get<Button>("exitButton").PerformClick());
                    Assert.True(h.Form.Visible && !closed);

                    // Clicked from the loop's own message: the quit that exit posts is left to that loop.
                    h.Answer = DialogResult.Yes;
                    h.Get<Button>("exitButton").PerformClick();
                });
                // Both clicks showed the confirm prompt, and only the Yes answer closed and
                // disposed the form.
                Assert.Equal(2, h.Dialogs.Count(d => d == "자동매매 프로그램을 종료하시겠습니까?"));
                Assert.True(closed && h.Form.IsDisposed);
            }
        }
    }
}
