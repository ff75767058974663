/*
 * Turns the form's current settings into one JSON object, writes it to the config file and reloads
 * from it, creates that file on first run, and copies per-stock order data from Common.orderList
 * into the holdings grid. saveConfig runs a fixed sequence: SyncVisibleKeyValues, build the
 * JObject from control states and the five key fields, serialize, write to
 * Constants.CONFIG_FILE_PATH, call loadConfig, then log to messagTextBox. EnsureConfigFile,
 * ReloadConfig and loadButton_Click are thin entry points into that save/load pair.
 * ApplyOrderListToGrid works separately, matching grid rows to orders by stock code and the
 * account shown in accountLabel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        #region [설정 저장]
        /// <summary>
        /// The order of steps matters: values are synced first, the file is fully written before
        /// loadConfig runs, and the two log lines are appended only after loadConfig returns. If
        /// anything before them throws, no completion message is written.
        /// </summary>
        private void saveConfig()
        {
            // 화면 입력값 동기화
            SyncVisibleKeyValues();

            // Each key is the control name, and the JSON type follows the property read: Checked
            // gives a bool, Value gives a decimal and Text gives a string. Date pickers are stored
            // as Text, so their format is whatever the picker displays. Both buttons of each radio
            // pair are saved, not just the chosen one. The sellCondRateNumericUpDown keys use
            // Text, so they hold strings where the other NumericUpDown entries hold numbers. Keys
            // must stay unique because JObject throws when the same property name is added twice.
            // The five key entries take their values from the underscore fields rather than the
            // text boxes named in their keys, pass through CommonFunction.EncryptField, and are
            // marked by the trailing isEncrypted flag, which is always true.
            JObject jsonData = new JObject(
            new JProperty("autoStartCheckBox", autoStartCheckBox.Checked),//자동시작
            new JProperty("onceAmountNumericUpDown", onceAmountNumericUpDown.Value),//1회주문수량
            new JProperty("totalCountNumericUpDown", totalCountNumericUpDown.Value),//금일 최대 주문횟수
            new JProperty("buyTypeRadioButton1", buyTypeRadioButton1.Checked),//매수호가
            new JProperty("buyTypeRadioButton2", buyTypeRadioButton2.Checked),//매수호가
            new JProperty("onceRateAmountNumericUpDown", onceRateAmountNumericUpDown.Value),//1회 매수금액(율)
            new JProperty("autoBuyCheckBox", autoBuyCheckBox.Checked),//자동매수
            new JProperty("waterCheckBox", waterCheckBox.Checked),//물타기
            new JProperty("buyTimePicker1", buyTimePicker1.Text),//매수시작시간
            new JProperty("buyTimePicker2", buyTimePicker2.Text),//매수종료시간
            new JProperty("optionBuyComboBox", optionBuyComboBox.Text),//매수조건           
            new JProperty("buyHogaNumericUpDown", buyHogaNumericUpDown.Value),//매수호가
            new JProperty("waterResetBuyCheckBox", waterResetBuyCheckBox.Checked),//전체물타기시 물타기초기화
            new JProperty("waterProfitNumericUpDown", waterProfitNumericUpDown.Value),//물타기 마이너스수익시
            new JProperty("autoSellCheckBox", autoSellCheckBox.Checked),//자동매도
            new JProperty("sellTypeCheckBox2", sellTypeCheckBox2.Checked),//절대매도
            new JProperty("sellTypeCheckBox3", sellTypeCheckBox3.Checked),//트레일링
            new JProperty("startProfitNumericUpDown3", startProfitNumericUpDown3.Value),//트레일링
            new JProperty("stopProfitNumericUpDown3", stopProfitNumericUpDown3.Value),// 트레일링            
            new JProperty("divideCheckBox", divideCheckBox.Checked),//분할매도
            new JProperty("takeProfitNumericUpDown", takeProfitNumericUpDown.Value),//목표수익율
            new JProperty("startProfitNumericUpDown", startProfitNumericUpDown.Value),//스탑조건시작수익률
            new JProperty("stopProfitNumericUpDown", stopProfitNumericUpDown.Value),//스탑수익률
            new JProperty("stopLossCheckBox", stopLossCheckBox.Checked),//손절 
            new JProperty("stopLossNumericUpDown", stopLossNumericUpDown.Value),
            new JProperty("optionSellComboBox", optionSellComboBox.Text),//매도조건
            new JProperty("sellHogaNumericUpDown", sellHogaNumericUpDown.Value),//매도호가
            new JProperty("timeSellCheckBox", timeSellCheckBox.Checked),
            new JProperty("delaySellCheckBox", delaySellCheckBox.Checked),
            new JProperty("timeSellNumericUpDown", timeSellNumericUpDown.Value),
            new JProperty("delaySellNumericUpDown", delaySellNumericUpDown.Value),
            new JProperty("takeProfitCheckBox", takeProfitCheckBox.Checked),
            new JProperty("buyTimeCheckBox", buyTimeCheckBox.Checked),
            new JProperty("divideCheckBox1", divideCheckBox1.Checked),
            new JProperty("divideCheckBox2", divideCheckBox2.Checked),
            new JProperty("divideCheckBox3", divideCheckBox3.Checked),
            new JProperty("divideCheckBox4", divideCheckBox4.Checked),
            new JProperty("divideCheckBox5", divideCheckBox5.Checked),
            new JProperty("divideCountNumericUpDown1", divideCountNumericUpDown1.Value),
            new JProperty("divideCountNumericUpDown2", divideCountNumericUpDown2.Value),
            new JProperty("divideCountNumericUpDown3", divideCountNumericUpDown3.Value),
            new JProperty("divideCountNumericUpDown4", divideCountNumericUpDown4.Value),
            new JProperty("divideCountNumericUpDown5", divideCountNumericUpDown5.Value),
            new JProperty("divideAmountNumericUpDown1", divideAmountNumericUpDown1.Value),
            new JProperty("divideAmountNumericUpDown2", divideAmountNumericUpDown2.Value),
            new JProperty("divideAmountNumericUpDown3", divideAmountNumericUpDown3.Value),
            new JProperty("divideAmountNumericUpDown4", divideAmountNumericUpDown4.Value),
            new JProperty("divideAmountNumericUpDown5", divideAmountNumericUpDown5.Value),
            new JProperty("divideRateNumericUpDown1", divideRateNumericUpDown1.Value),
            new JProperty("divideRateNumericUpDown2", divideRateNumericUpDown2.Value),
            new JProperty("divideRateNumericUpDown3", divideRateNumericUpDown3.Value),
            new JProperty("divideRateNumericUpDown4", divideRateNumericUpDown4.Value),
            new JProperty("divideRateNumericUpDown5", divideRateNumericUpDown5.Value),
            new JProperty("buyConditionComboBox", buyConditionComboBox.Text),
            new JProperty("buyConditionComboBox2", buyConditionComboBox2.Text),
            new JProperty("buyConditionComboBox3", buyConditionComboBox3.Text),
            new JProperty("buyConditionComboBox4", buyConditionComboBox4.Text),
            new JProperty("buyConditionComboBox5", buyConditionComboBox5.Text),
            new JProperty("buyConditionComboBox6", buyConditionComboBox6.Text),
            new JProperty("buyConditionComboBox7", buyConditionComboBox7.Text),
            new JProperty("sellConditionComboBox", sellConditionComboBox.Text),
            new JProperty("sellConditionComboBox2", sellConditionComboBox2.Text),
            new JProperty("sellConditionComboBox3", sellConditionComboBox3.Text),
            new JProperty("telegramCheckBox", telegramCheckBox.Checked),
            new JProperty("telegramTokenTextBox", CommonFunction.EncryptField(_tokenValue)),
            new JProperty("telegramChatIdTextBox", CommonFunction.EncryptField(_chatIdValue)),
            new JProperty("waterCheckBox1", waterCheckBox1.Checked),
            new JProperty("waterCheckBox2", waterCheckBox2.Checked),
            new JProperty("waterCheckBox3", waterCheckBox3.Checked),
            new JProperty("waterCheckBox4", waterCheckBox4.Checked),
            new JProperty("waterCheckBox5", waterCheckBox5.Checked),
            new JProperty("fireCheckBox1", fireCheckBox1.Checked),
            new JProperty("fireCheckBox2", fireCheckBox2.Checked),
            new JProperty("fireCheckBox3", fireCheckBox3.Checked),
            new JProperty("fireCheckBox4", fireCheckBox4.Checked),
            new JProperty("fireCheckBox5", fireCheckBox5.Checked),
            new JProperty("waterCountNumericUpDown1", waterCountNumericUpDown1.Value),
            new JProperty("waterCountNumericUpDown2", waterCountNumericUpDown2.Value),
            new JProperty("waterCountNumericUpDown3", waterCountNumericUpDown3.Value),
            new JProperty("waterCountNumericUpDown4", waterCountNumericUpDown4.Value),
            new JProperty("waterCountNumericUpDown5", waterCountNumericUpDown5.Value),
            new JProperty("fireCountNumericUpDown1", fireCountNumericUpDown1.Value),
            new JProperty("fireCountNumericUpDown2", fireCountNumericUpDown2.Value),
            new JProperty("fireCountNumericUpDown3", fireCountNumericUpDown3.Value),
            new JProperty("fireCountNumericUpDown4", fireCountNumericUpDown4.Value),
            new JProperty("fireCountNumericUpDown5", fireCountNumericUpDown5.Value),
            new JProperty("waterRateNumericUpDown1", waterRateNumericUpDown1.Value),
            new JProperty("waterRateNumericUpDown2", waterRateNumericUpDown2.Value),
            new JProperty("waterRateNumericUpDown3", waterRateNumericUpDown3.Value),
            new JProperty("waterRateNumericUpDown4", waterRateNumericUpDown4.Value),
            new JProperty("waterRateNumericUpDown5", waterRateNumericUpDown5.Value),
            new JProperty("fireRateNumericUpDown1", fireRateNumericUpDown1.Value),
            new JProperty("fireRateNumericUpDown2", fireRateNumericUpDown2.Value),
            new JProperty("fireRateNumericUpDown3", fireRateNumericUpDown3.Value),
            new JProperty("fireRateNumericUpDown4", fireRateNumericUpDown4.Value),
            new JProperty("fireRateNumericUpDown5", fireRateNumericUpDown5.Value),
            new JProperty("waterPercentNumericUpDown1", waterPercentNumericUpDown1.Value),
            new JProperty("waterPercentNumericUpDown2", waterPercentNumericUpDown2.Value),
            new JProperty("waterPercentNumericUpDown3", waterPercentNumericUpDown3.Value),
            new JProperty("waterPercentNumericUpDown4", waterPercentNumericUpDown4.Value),
            new JProperty("waterPercentNumericUpDown5", waterPercentNumericUpDown5.Value),
            new JProperty("firePercentNumericUpDown1", firePercentNumericUpDown1.Value),
            new JProperty("firePercentNumericUpDown2", firePercentNumericUpDown2.Value),
            new JProperty("firePercentNumericUpDown3", firePercentNumericUpDown3.Value),
            new JProperty("firePercentNumericUpDown4", firePercentNumericUpDown4.Value),
            new JProperty("firePercentNumericUpDown5", firePercentNumericUpDown5.Value),
            new JProperty("allSellCheckBox", allSellCheckBox.Checked),
            new JProperty("allSellDateTimePicker", allSellDateTimePicker.Text),
            new JProperty("profitSellCheckBox", profitSellCheckBox.Checked),
            new JProperty("profitSellnumericUpDown", profitSellnumericUpDown.Value),
            new JProperty("lossSellCheckBox", lossSellCheckBox.Checked),
            new JProperty("lossSellnumericUpDown", lossSellnumericUpDown.Value),
            new JProperty("daySellStopCheckBox", daySellStopCheckBox.Checked),
            new JProperty("buyCondAmountNumericUpDown", buyCondAmountNumericUpDown.Value),
            new JProperty("buyCondAmountNumericUpDown2", buyCondAmountNumericUpDown2.Value),
            new JProperty("buyCondAmountNumericUpDown3", buyCondAmountNumericUpDown3.Value),
            new JProperty("buyCondAmountNumericUpDown4", buyCondAmountNumericUpDown4.Value),
            new JProperty("buyCondAmountNumericUpDown5", buyCondAmountNumericUpDown5.Value),
            new JProperty("buyCondAmountNumericUpDown6", buyCondAmountNumericUpDown6.Value),
            new JProperty("buyCondAmountNumericUpDown7", buyCondAmountNumericUpDown7.Value),
            new JProperty("sellCondRateNumericUpDown", sellCondRateNumericUpDown.Text),
            new JProperty("sellCondRateNumericUpDown2", sellCondRateNumericUpDown2.Text),
            new JProperty("sellCondRateNumericUpDown3", sellCondRateNumericUpDown3.Text),
            new JProperty("useOnecAmoutCheckBox", useOnecAmoutCheckBox.Checked),
            new JProperty("sellRateAllCheckBox", sellRateAllCheckBox.Checked),
            new JProperty("toolTipShowCheckBox", toolTipShowCheckBox.Checked),
            new JProperty("reBuyCheckBox", reBuyCheckBox.Checked),
            new JProperty("buyCancelCheckBox", buyCancelCheckBox.Checked),
            new JProperty("sellCancelCheckBox", sellCancelCheckBox.Checked),
            new JProperty("buyCancelDirectCheckBox", buyCancelDirectCheckBox.Checked),
            new JProperty("sellCancelDirectCheckBox", sellCancelDirectCheckBox.Checked),
            new JProperty("buyWaitSecondNumericUpDown", buyWaitSecondNumericUpDown.Value),
            new JProperty("sellWaitSecondNumericUpDown", sellWaitSecondNumericUpDown.Value),
            new JProperty("allBuyCheckBox", allBuyCheckBox.Checked),
            new JProperty("allBuyDateTimePicker", allBuyDateTimePicker.Text),
            new JProperty("allBuyItem1CheckBox", allBuyItem1CheckBox.Checked),
            new JProperty("allBuyItem2CheckBox", allBuyItem2CheckBox.Checked),
            new JProperty("allBuyItem3CheckBox", allBuyItem3CheckBox.Checked),
            new JProperty("allBuy2CheckBox", allBuy2CheckBox.Checked),
            new JProperty("allBuy2DateTimePicker", allBuy2DateTimePicker.Text),
            new JProperty("divideResetSellCheckBox", divideResetSellCheckBox.Checked),
            new JProperty("divideResetSellNumericUpDown", divideResetSellNumericUpDown.Value),
            new JProperty("divideNoBuyCheckBox", divideNoBuyCheckBox.Checked),
            new JProperty("oneBuyCheckBox", oneBuyCheckBox.Checked),
            new JProperty("waterRadioButton1", waterRadioButton1.Checked),
            new JProperty("waterRadioButton2", waterRadioButton2.Checked),
            new JProperty("divideLossCheckBox", divideLossCheckBox.Checked),
            new JProperty("divideLossCheckBox1", divideLossCheckBox1.Checked),
            new JProperty("divideLossCheckBox2", divideLossCheckBox2.Checked),
            new JProperty("divideLossCheckBox3", divideLossCheckBox3.Checked),
            new JProperty("divideLossCheckBox4", divideLossCheckBox4.Checked),
            new JProperty("divideLossCheckBox5", divideLossCheckBox5.Checked),
            new JProperty("divideLossCountNumericUpDown1", divideLossCountNumericUpDown1.Value),
            new JProperty("divideLossCountNumericUpDown2", divideLossCountNumericUpDown2.Value),
            new JProperty("divideLossCountNumericUpDown3", divideLossCountNumericUpDown3.Value),
            new JProperty("divideLossCountNumericUpDown4", divideLossCountNumericUpDown4.Value),
            new JProperty("divideLossCountNumericUpDown5", divideLossCountNumericUpDown5.Value),
            new JProperty("divideLossRateNumericUpDown1", divideLossRateNumericUpDown1.Value),
            new JProperty("divideLossRateNumericUpDown2", divideLossRateNumericUpDown2.Value),
            new JProperty("divideLossRateNumericUpDown3", divideLossRateNumericUpDown3.Value),
            new JProperty("divideLossRateNumericUpDown4", divideLossRateNumericUpDown4.Value),
            new JProperty("divideLossRateNumericUpDown5", divideLossRateNumericUpDown5.Value),
            new JProperty("divideLossRadioButton1", divideLossRadioButton1.Checked),
            new JProperty("divideLossRadioButton2", divideLossRadioButton2.Checked),
            new JProperty("divideRadioButton1", divideRadioButton1.Checked),
            new JProperty("divideRadioButton2", divideRadioButton2.Checked),
            new JProperty("divideLossAmountNumericUpDown1", divideLossAmountNumericUpDown1.Value),
            new JProperty("divideLossAmountNumericUpDown2", divideLossAmountNumericUpDown2.Value),
            new JProperty("divideLossAmountNumericUpDown3", divideLossAmountNumericUpDown3.Value),
            new JProperty("divideLossAmountNumericUpDown4", divideLossAmountNumericUpDown4.Value),
            new JProperty("divideLossAmountNumericUpDown5", divideLossAmountNumericUpDown5.Value),
            new JProperty("allSellNumericUpDown", allSellNumericUpDown.Value),
            new JProperty("fireCheckBox", fireCheckBox.Checked),
            new JProperty("fireRadioButton1", fireRadioButton1.Checked),
            new JProperty("fireRadioButton2", fireRadioButton2.Checked),
            new JProperty("approveKeyTextBox", CommonFunction.EncryptField(_approveKeyValue)),
            new JProperty("apiKeyTextBox", CommonFunction.EncryptField(_apiKeyValue)),
            new JProperty("secretKeyTextBox", CommonFunction.EncryptField(_secretKeyValue)),
            new JProperty("tradingviewCheckBox", tradingviewCheckBox.Checked),
            new JProperty("tradingviewRadioButton1", tradingviewRadioButton1.Checked),
            new JProperty("tradingviewRadioButton2", tradingviewRadioButton2.Checked),
            new JProperty("tradingviewPercentNumericUpDown", tradingviewPercentNumericUpDown.Value),
            new JProperty("tradingviewCountNumericUpDown", tradingviewCountNumericUpDown.Value),
            new JProperty("tradingviewMaxCheckBox", tradingviewMaxCheckBox.Checked),
            new JProperty("tradingviewMaxNumericUpDown", tradingviewMaxNumericUpDown.Value),
            new JProperty("tradingviewMaxCountCheckBox", tradingviewMaxCountCheckBox.Checked),
            new JProperty("tradingviewMaxCountNumericUpDown", tradingviewMaxCountNumericUpDown.Value),
            new JProperty("autoBuyAllCheckBox", autoBuyAllCheckBox.Checked),
            new JProperty("autoSellAllCheckBox", autoSellAllCheckBox.Checked),
            new JProperty("autoTradingBuyCheckBox", autoTradingBuyCheckBox.Checked),
            new JProperty("autoTradingSellCheckBox", autoTradingSellCheckBox.Checked),
            new JProperty("tvDivideCheckBox", tvDivideCheckBox.Checked),
            new JProperty("tvRadioButton1", tvRadioButton1.Checked),
            new JProperty("tvRadioButton2", tvRadioButton2.Checked),
            new JProperty("tvPercentNumericUpDown", tvPercentNumericUpDown.Value),
            new JProperty("tvCountNumericUpDown", tvCountNumericUpDown.Value),
            new JProperty("tvMaxCheckBox", tvMaxCheckBox.Checked),
            new JProperty("tvMaxNumericUpDown", tvMaxNumericUpDown.Value),
            new JProperty("tvMaxCountCheckBox", tvMaxCountCheckBox.Checked),
            new JProperty("tvMaxCountNumericUpDown", tvMaxCountNumericUpDown.Value),
            new JProperty("tvReBuyCheckBox", tvReBuyCheckBox.Checked),
            new JProperty("isEncrypted", true));

            // With no Formatting argument, JsonConvert writes the object as compact single-line
            // JSON. Decimals keep their scale, so a NumericUpDown value of 1.50 is written as
            // 1.50.
            string jsonString = JsonConvert.SerializeObject(jsonData);

            // The whole settings file is replaced with this one object. No backup or merge is made
            // with what was there before, so any key not built above is lost from the file.
            CommonFunction.WriteFile(Constants.CONFIG_FILE_PATH, jsonString);

            // 저장 후 즉시 다시 로드
            loadConfig();

            // A separator line is written first so this save shows as its own block in the message
            // box.
            CommonFunction.WriteMessage(messagTextBox, @"-------------------------------------------");
            // This confirms the save, but it is reached only after WriteFile and loadConfig have
            // both returned without an exception.
            CommonFunction.WriteMessage(messagTextBox, @"설정이 시스템에 저장완료 되었습니다.");
        }
        #endregion

        #region [설정 파일 초기화]
        /// <summary>
        /// On first run this creates the settings file from whatever the controls hold at that
        /// moment, normally their designer defaults. Because it goes through saveConfig, it also
        /// reloads and logs the save message. When the file already exists, nothing is written or
        /// reloaded.
        /// </summary>
        public void EnsureConfigFile()
        {
            // File.Exists also returns false when the path is invalid or cannot be accessed. In
            // that case saveConfig is attempted, and WriteFile then meets the same path.
            if (!File.Exists(Constants.CONFIG_FILE_PATH))
            {
                // This is a full save, so SyncVisibleKeyValues and loadConfig run here too, not
                // just a file write.
                saveConfig();
            }
        }
        #endregion

        #region [설정값 다시 로드]
        /// <summary>
        /// This public wrapper lets code outside the form reach the private loadConfig without
        /// saving first, so it shows whatever is currently on disk.
        /// </summary>
        public void ReloadConfig()
        {
            // Nothing is written here. Unsaved edits on screen are replaced by whatever loadConfig
            // loads.
            loadConfig();
        }
        #endregion

        #region [전역 orderList → stockDataGridView 조건 칼럼 반영]
        /// <summary>
        /// Common.orderList에 로드된 주문 데이터를 보유종목DataGridView 조건 칼럼에 반영
        /// </summary>
        public void ApplyOrderListToGrid()
        {
            // The account is read once before the loop. Orders for any other account are never
            // applied, even when their stock code matches.
            string 계좌 = accountLabel.Text;

            // RowCount includes the blank new-entry row when the grid allows adding rows. Its code
            // cell is null, so it becomes "" below and matches only an order with an empty stock
            // code.
            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                // A null cell becomes "" so the comparison in the lookup never sees null.
                string 종목코드 = stockDataGridView["잔고_종목코드", i].Value?.ToString() ?? "";
                // Both stock code and account must be equal. If several orders match, only the
                // first one Find meets is applied. When none matches, the row's existing cells and
                // colours are left unchanged.
                var order = Common.orderList.Find(o => o.종목코드 == 종목코드 && o.계좌 == 계좌);
                // Every column below is overwritten only for matched rows. Rows for stocks without
                // an order keep any values already shown.
                if (order != null)
                {
                    // Fields are copied as they are, so a null field in the order clears the cell.
                    stockDataGridView["잔고_구분", i].Value = order.구분;
                    stockDataGridView["잔고_목표수익율", i].Value = order.목표수익율;
                    stockDataGridView["잔고_스탑기준율", i].Value = order.스탑기준율;
                    stockDataGridView["잔고_목표수익율손실", i].Value = order.목표수익율손실;
                    stockDataGridView["잔고_스탑기준율손실", i].Value = order.스탑기준율손실;
                    stockDataGridView["잔고_매도제외", i].Value = order.매도제외;
                    stockDataGridView["잔고_조건식매수횟수", i].Value = order.조건식매수횟수;
                    // Unlike the other columns, a null or empty count is shown as "0", so this
                    // column never appears blank for a matched row. For example, a value of "" is
                    // displayed as "0", while "2" is displayed as "2".
                    stockDataGridView["잔고_트레이딩뷰매수횟수", i].Value = string.IsNullOrEmpty(order.트레이딩뷰매수횟수) ? "0" : order.트레이딩뷰매수횟수;
                    stockDataGridView["잔고_분할매도횟수", i].Value = order.분할매도횟수;
                    stockDataGridView["잔고_분할매수횟수이익", i].Value = order.분할매수횟수이익;
                    stockDataGridView["잔고_분할매도횟수손실", i].Value = order.분할매도횟수손실;
                    stockDataGridView["잔고_분할매수횟수", i].Value = order.분할매수횟수;
                    stockDataGridView["잔고_매수제외", i].Value = order.매수제외;

                    // A null 구분 becomes "" so the Equals calls below cannot throw, and such a row
                    // falls through to the white background.
                    string 구분 = order.구분 ?? "";
                    // The comparisons are exact and case-sensitive. A value such as "트레일링 " with a
                    // trailing space does not match and ends up white.
                    if (구분.Equals("트레일링"))
                    {
                        // Trailing-stop rows get a light grey 구분 cell. Only that one cell is
                        // recoloured, not the whole row.
                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.LightGray;
                    }
                    else if (구분.Equals("분할매수"))
                    {
                        // Rows with 구분 "분할매수" get a yellow 구분 cell.
                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.Yellow;
                    }
                    else if (구분.Equals("분할익절") || 구분.Equals("분할손절"))
                    {
                        // Both "분할익절" and "분할손절" share the aqua colour, so the colour alone does
                        // not tell the two apart.
                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.Aqua;
                    }
                    else
                    {
                        // Any other value, including "", resets the cell to white. This also
                        // clears a colour left by an earlier call when the order's 구분 has changed.
                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.White;
                    }
                }
            }
        }
        #endregion

        #region [설정 불러오기]
        /// <summary>
        /// The button only reloads and never saves, so unsaved changes on the form are replaced by
        /// the loaded values.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            // 설정값을 파일에서 다시 읽어옴
            loadConfig();
        }
        #endregion
    }
}
