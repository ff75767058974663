using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolriRa.Tests
{
    public class StartupTests : StandInTests
    {
        [Fact]
        public void MainWindowOpensWithTabsGridsAndStartupLines()
        {
            using (var h = new FormHarness())
            {
                // The title and layout checks run only after the log shows the step-4 startup
                // line; the assertion fails if that line never appears.
                Assert.True(h.Until(() => h.Log.Contains("4. '자동매매 시작' 버튼을 클릭합니다.")));
                Assert.StartsWith(Constants.PROGRAM_ALIAS, h.Form.Text);
                Assert.Contains("v_" + Constants.APP_VERSION, h.Form.Text);

                // Joins the tab captions in their display order with commas, so a single Equal
                // checks both the names and their order.
                string Pages(string name) => string.Join(",", h.Get<TabControl>(name).TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("잔고,미체결,당일실현손익", Pages("tabControl1"));
                Assert.Equal("매수조건식,매도조건식,자동매매,트레이딩뷰", Pages("tabControl2"));
                Assert.Equal("일반설정,매수매도설정,분할매수분할매도설정,조건식설정,트레이딩뷰설정,인증키등록", Pages("tabControl3"));

                var stock = h.Get<DataGridView>("stockDataGridView");
                // Only the first five columns are compared, in order; any columns after them are
                // left unchecked.
                Assert.Equal(new[] { "잔고_구분", "잔고_매도", "잔고_절반매도", "잔고_매도제외", "잔고_매수제외" },
                    stock.Columns.Cast<DataGridViewColumn>().Take(5).Select(c => c.Name));
                Assert.Equal("미체결_주문취소", h.Get<DataGridView>("outstandingDataGridView").Columns[0].Name);
                Assert.Equal("조건종목_매수", h.Get<DataGridView>("conditionItemDataGridView").Columns[1].Name);
                // None of these four grids may show the blank new-row line at the bottom.
                foreach (string grid in new[] { "dayDataGridView", "conditionISellDataGridView", "autoDataGridView", "tradingViewGridView" })
                {
                    Assert.False(h.Get<DataGridView>(grid).AllowUserToAddRows);
                }
            }
        }

        [Fact]
        public void ViewButtonsMaskAndUnmaskTheirKeyBoxes()
        {
            using (var h = new FormHarness())
            {
                var settings = h.Get<TabControl>("tabControl3");
                settings.SelectedTab = settings.TabPages["인증키등록"];
                // Each pair is a key box and the button that toggles its visibility; the loop
                // repeats the same two-click check for all five.
                var pairs = new[] { ("approveKeyTextBox", "btnViewApproveKey"), ("apiKeyTextBox", "btnViewApiKey"),
                    ("secretKeyTextBox", "btnViewSecretKey"), ("telegramTokenTextBox", "btnViewToken"), ("telegramChatIdTextBox", "btnViewChatId") };
                foreach (var (boxName, buttonName) in pairs)
                {
                    var box = h.Get<TextBox>(boxName);
                    var button = h.Get<Button>(buttonName);
                    box.Text = "ABCDEFGHIJKLMNOP";

                    // The first click masks the box: it becomes read-only, its text is replaced
                    // and the button caption switches to "보기".
                    button.PerformClick();
                    Assert.True(box.ReadOnly, boxName);
                    Assert.NotEqual("ABCDEFGHIJKLMNOP", box.Text);
                    Assert.Equal("보기", button.Text);

                    // The second click restores the typed text, makes the box editable again and
                    // sets the caption to "숨기기".
                    button.PerformClick();
                    Assert.False(box.ReadOnly);
                    Assert.Equal("ABCDEFGHIJKLMNOP", box.Text);
                    Assert.Equal("숨기기", button.Text);
                }
            }
        }

        [Fact]
        public void SaveWritesProfileConfigAndLoadBringsItBack()
        {
            using (var h = new FormHarness())
            {
                // Every value set here differs from what the test sets after saving, so each one
                // can only come back through load.
                h.Get<NumericUpDown>("takeProfitNumericUpDown").Value = 4.5m;
                h.Get<CheckBox>("waterCheckBox1").Checked = true;
                h.Get<ComboBox>("optionSellComboBox").SelectedItem = "03:시장가";
                h.Get<TextBox>("apiKeyTextBox").Text = "APPKEY-1";
                h.Get<TextBox>("approveKeyTextBox").Text = "LICENCE-1";

                h.Get<Button>("saveButton").PerformClick();
                // The saved file is read straight from disk, and its JSON keys are the control
                // names.
                JObject saved = JObject.Parse(File.ReadAllText(Path.Combine(Constants.ProfileDir, "configInfo.json")));
                Assert.Equal(4.5m, (decimal)saved["takeProfitNumericUpDown"]);
                Assert.Equal("03:시장가", (string)saved["optionSellComboBox"]);
                Assert.Contains("설정이 시스템에 저장완료 되었습니다.", h.Log);

                // These changes come after the save, so they are absent from the file and load
                // must overwrite them.
                h.Get<NumericUpDown>("takeProfitNumericUpDown").Value = 1m;
                h.Get<CheckBox>("waterCheckBox1").Checked = false;
                h.Get<ComboBox>("optionSellComboBox").SelectedItem = "00:지정가";
                // Other keys typed after the save, so that only load brings the saved ones back.
                foreach (var (boxName, buttonName) in new[] { ("apiKeyTextBox", "btnViewApiKey"), ("approveKeyTextBox", "btnViewApproveKey") })
                {
                    h.Get<Button>(buttonName).PerformClick();
                    h.Get<TextBox>(boxName).Text = "TYPED-LATER";
                    h.Get<Button>(buttonName).PerformClick();
                }
                // Confirms the private key field follows the later typing, so the assertions after
                // load prove that load replaced it.
                Assert.Equal("TYPED-LATER", (string)h.Private("_approveKeyValue"));

                h.Get<Button>("loadButton").PerformClick();
                Assert.Equal(4.5m, h.Get<NumericUpDown>("takeProfitNumericUpDown").Value);
                Assert.True(h.Get<CheckBox>("waterCheckBox1").Checked);
                Assert.Equal("03:시장가", h.Get<ComboBox>("optionSellComboBox").Text);
                // The keys are compared on the form's private fields rather than on the text
                // boxes.
                Assert.Equal("APPKEY-1", (string)h.Private("_apiKeyValue"));
                Assert.Equal("LICENCE-1", (string)h.Private("_approveKeyValue"));
            }
        }
    }
}
