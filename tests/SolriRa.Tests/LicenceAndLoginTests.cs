/*
 * Drives the main form through FormHarness against StandInServer to check the licence-key check,
 * the version notice, the brokerage login and the messages and control states that each outcome
 * leaves. Each test builds its own harness in a using block. Some build one harness only to save
 * settings, then start a second from that saved text, because the checks under test run at
 * startup. Waits poll with h.Until, and clicks that raise dialogs go through h.InLoop so they run
 * on the form's message loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolriRa.Tests
{
    public class LicenceAndLoginTests : StandInTests
    {
        [Fact]
        public void WithoutKeyStartWarnsAndOpensKeyTab()
        {
            // No key is saved in this harness, so the startup check alone must raise the warning
            // and switch the settings tabs to the key page.
            using (var h = new FormHarness())
            {
                Assert.True(h.Until(() => h.Dialogs.Contains("먼저 인증키 등록을 하시기 바랍니다.")));
                Assert.Equal("인증키등록", h.Get<TabControl>("tabControl3").SelectedTab.Name);
            }
        }

        [Fact]
        public void RefusedKeyAtStartTurnsTradingButtonsOff()
        {
            string saved;
            // This harness only produces a saved settings string holding the key; the refusal
            // under test happens when the second harness starts from it.
            using (var first = new FormHarness())
            {
                first.Get<TextBox>("approveKeyTextBox").Text = "UNKNOWN-KEY";
                saved = first.SaveSettings();
            }
            using (var h = new FormHarness(saved))
            {
                Assert.True(h.Until(() => h.Log.Contains("한결시스템 인증키가 유효하지 않습니다.")), h.Log);
                // After the refusal all three trading buttons stay disabled, so login, query and
                // auto-trading cannot be started from the UI.
                Assert.False(h.Get<Button>("loginButton").Enabled);
                Assert.False(h.Get<Button>("requestButton").Enabled);
                Assert.False(h.Get<Button>("startButton").Enabled);
                Assert.Equal("망고 인증실패", h.Form.Controls.Find("statusStrip1", true).Cast<StatusStrip>().First().Items["mangoStatusLabel"].Text);
            }
        }

        [Fact]
        public void RegisterAndCheckKeyShowTheServersRefusalAndEmptyKeyWarns()
        {
            using (var h = new FormHarness())
            {
                var settings = h.Get<TabControl>("tabControl3");
                settings.SelectedTab = settings.TabPages["인증키등록"];
                // This first click is made with the key box still empty; the dialog is matched on
                // two words, so only the warning is pinned, not its exact wording.
                h.InLoop(() => h.Get<Button>("approveButton").PerformClick());
                Assert.True(h.Until(() => h.Dialogs.Any(d => d.Contains("인증키") && d.Contains("입력"))), string.Join("|", h.Dialogs));

                h.Get<TextBox>("approveKeyTextBox").Text = "UNKNOWN-KEY";
                h.InLoop(() => h.Get<Button>("approveButton").PerformClick());
                Assert.True(h.Until(() => h.Dialogs.Any(d => d.Contains("등록되지 않은 인증키입니다."))), string.Join("|", h.Dialogs));

                // The register click already produced this refusal text, so counting the dialogs
                // shown so far lets the next wait see only those raised by the check button.
                int seen = h.Dialogs.Count;
                h.InLoop(() => h.Get<Button>("approveCheckButton").PerformClick());
                Assert.True(h.Until(() => h.Dialogs.Skip(seen).Any(d => d.Contains("등록되지 않은 인증키입니다."))), string.Join("|", h.Dialogs));
            }
        }

        [Fact]
        public void NewerVersionAtServerMarksUpdateButtonAndTitle()
        {
            // StandInServer reports 1.0.4 as the latest version, which must mark both the update
            // button and the window title.
            using (var h = new FormHarness(standInData: new { latestVersion = "1.0.4" }))
            {
                Assert.True(h.Until(() => h.Get<Button>("updateButton").Text == "★ 업데이트"));
                Assert.Contains("새버전 v_1.0.4", h.Form.Text);
            }
        }

        [Fact]
        public void LoginFillsAccountGridsAndSymbolLists()
        {
            using (var h = new FormHarness())
            {
                h.LoginBehindLicence();
                Assert.Equal("5012345678", h.Get<Label>("accountLabel").Text);
                var stock = h.Get<DataGridView>("stockDataGridView");
                // Waits for the row and a non-zero amount together, so the exact values below are
                // not read while either still holds its initial value.
                Assert.True(h.Until(() => stock.RowCount == 1 && h.Get<Label>("amountLabel1").Text != "0.00"), h.Log);
                Assert.Equal("MSFT", stock["잔고_종목코드", 0].Value);
                Assert.Equal("10", stock["잔고_보유수량", 0].Value?.ToString());
                Assert.Equal("3,900.00", h.Get<Label>("amountLabel1").Text);
                Assert.Contains("키움 연결됨", h.Form.Controls.Find("statusStrip1", true).Cast<StatusStrip>().First().Items["connectionStatusLabel"].Text);
                // Common.itemInfoList is static shared state, so it is polled until it holds five
                // symbols.
                Assert.True(h.Until(() => Common.itemInfoList != null && Common.itemInfoList.Count == 5));
            }
        }

        [Fact]
        public void WrongApiKeyShowsLoginFailure()
        {
            using (var h = new FormHarness())
            {
                // The relayed CONNECT_SUCCESS starts a login with the saved WRONG-KEY; the failure
                // must leave Common.isLogin false and the account label empty.
                h.SaveKeys("WRONG-KEY");
                h.Relay("{\"type\":\"CONNECT_SUCCESS\"}");
                Assert.True(h.Until(() => h.Log.Contains("유효하지 않은 appkey 또는 secretkey 입니다.")), h.Log);
                Assert.False(Common.isLogin);
                Assert.Equal("", h.Get<Label>("accountLabel").Text);
            }
        }

        [Fact]
        public void BalanceTabShowsTheChangedAccount()
        {
            using (var h = new FormHarness())
            {
                h.LoginBehindLicence();
                var stock = h.Get<DataGridView>("stockDataGridView");
                Assert.True(h.Until(() => stock.RowCount == 1));

                // The reset replaces the served holdings with a single KO position, which only
                // appears once the client queries the account again.
                StandInServer.Post("/stand-in/reset", new { holdings = new[] { new { code = "KO", qty = "20", avgPrice = "59.00" } } });
                // Switching back to 잔고 queries the account again (the 조회 button stays off while the
                // licence is refused). Switched inside the loop, so the reply fills the grid on the UI thread.
                var accountTabs = h.Get<TabControl>("tabControl1");
                h.InLoop(() => { accountTabs.SelectedIndex = 1; accountTabs.SelectedIndex = 0; });
                Assert.True(h.Until(() => stock.RowCount == 1 && "KO".Equals(stock["잔고_종목코드", 0].Value)), h.Log);
                Assert.Equal("20", stock["잔고_보유수량", 0].Value?.ToString());
            }
        }

        [Fact]
        public void ConditionListFillsTheTenConditionBoxes()
        {
            using (var h = new FormHarness())
            {
                h.LoginBehindLicence();
                string[] boxes = { "buyConditionComboBox", "buyConditionComboBox2", "buyConditionComboBox3", "buyConditionComboBox4",
                    "buyConditionComboBox5", "buyConditionComboBox6", "buyConditionComboBox7", "sellConditionComboBox",
                    "sellConditionComboBox2", "sellConditionComboBox3" };
                // All ten boxes, seven buy and three sell, must list the same condition names, and
                // the wait ends only when the last one is filled.
                Assert.True(h.Until(() => boxes.All(b => h.Get<ComboBox>(b).Items.Contains("매도신호"))), h.Log);
                Assert.Contains("급등주", h.Get<ComboBox>("sellConditionComboBox3").Items.Cast<object>());
            }
        }

        [Fact]
        public void RelayRefusesTheKeyAndTheClientStops()
        {
            using (var h = new FormHarness())
            {
                h.Get<TextBox>("approveKeyTextBox").Text = "UNKNOWN-KEY";
                // Keys are saved with the unknown licence key before login is clicked from the
                // first settings tab; after the relay refuses the key, the client must close its
                // socket normally.
                h.SaveKeys();
                h.Get<TabControl>("tabControl3").SelectedIndex = 0;
                h.InLoop(() => h.Get<Button>("loginButton").PerformClick());
                Assert.True(h.Until(() => h.Log.Contains("망고트레이딩 인증키가 유효하지 않습니다.")), h.Log);
                Assert.True(h.Until(() => h.Log.Contains("망고트레이딩 서버와 정상적으로 웹소켓 연결이 종료 되었습니다.")), h.Log);
            }
        }

        [Fact]
        public void TelegramGetsStartAndLoginMessages()
        {
            string saved;
            // The first harness saves Telegram switched on with a token and chat id 777, and the
            // second starts from those saved keys.
            using (var first = new FormHarness())
            {
                first.Get<CheckBox>("telegramCheckBox").Checked = true;
                first.Get<TextBox>("telegramTokenTextBox").Text = "123:TOKEN";
                first.Get<TextBox>("telegramChatIdTextBox").Text = "777";
                saved = first.SaveKeys();
            }
            StandInServer.Post("/stand-in/reset", new { });
            using (var h = new FormHarness(saved))
            {
                h.LoginBehindLicence();
                // Reads the text of every message StandInServer recorded for Telegram, fresh on
                // each call so the waits see new arrivals.
                Func<string[]> texts = () => StandInServer.State()["telegram"].Select(t => (string)t["text"]).ToArray();
                Assert.True(h.Until(() => texts().Any(t => t.EndsWith("키움 계좌에 로그인되었습니다."))), string.Join("|", texts()));
                Assert.Contains(texts(), t => t.EndsWith("\n자동매매 프로그램이 실행되었습니다."));
                // Every recorded message, start and login alike, must have been sent to chat 777.
                Assert.All(StandInServer.State()["telegram"], t => Assert.Equal("777", (string)t["chat_id"]));
            }
        }
    }
}
