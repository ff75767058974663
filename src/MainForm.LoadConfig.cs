/*
 * Loads saved trading settings from a JSON file into the form's controls, and handles login, the
 * US symbol list, tick-size price correction and the masking of stored keys. loadConfig reads the
 * file, deserializes it into configModel, pushes every field into its control, decrypts key fields
 * when the model says they are encrypted, and finally calls setAllDisplay. After a successful
 * login, OnEventConnect sets Common.isLogin and then requests the symbol lists, which arrive one
 * market at a time through OnCodeListLoaded into the shared Common.itemInfoList. ensureCodeList
 * refills that list from getLimitOrderPrice when it is empty, at most once a minute. The key
 * textboxes show either the plain value or a masked form; the _xxxValue fields hold the real
 * values, and the view buttons' own text records which state each box is in.
 */
namespace SolriRa
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Http;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Copies every saved setting into its control; when the file is missing or empty nothing
        /// is touched and the controls keep their current values. Config fields are strings:
        /// booleans go through Convert.ToBoolean and numbers through double.Parse and a decimal
        /// cast, so one malformed or null numeric field throws and stops the load part-way, leaving
        /// the controls after it unset. A NumericUpDown value outside the control's
        /// Minimum..Maximum also throws ArgumentOutOfRangeException. Any CheckedChanged or
        /// ValueChanged handlers on these controls run as each value changes.
        /// </summary>
        private void loadConfig()
        {
            // ReadFile's result is tested only for null or empty text; any other content goes
            // straight to the JSON deserializer.
            string fileData = CommonFunction.ReadFile(Constants.CONFIG_FILE_PATH);

            if (!string.IsNullOrEmpty(fileData))
            {
                // Replaces configModel as a whole, so later code that reads configModel sees the
                // loaded file and not earlier values.
                this.configModel = JsonConvert.DeserializeObject<ConfigModel>(fileData);

                // Convert.ToBoolean on a string accepts "True"/"False" in any letter case, returns
                // false for null, and throws FormatException for any other text such as "1" or
                // "yes".
                this.autoStartCheckBox.Checked = Convert.ToBoolean(this.configModel.autoStartCheckBox);            // 매매 시작 자동 실행
                SetAmountValue(this.onceAmountNumericUpDown, configModel.onceAmountNumericUpDown);
                // Parsing as double first lets a stored "12.0" load, and the int cast truncates
                // toward zero: "12.7" gives 12. Anything above 30 is lowered to 30, so "45" loads
                // as 30.
                int totalCnt = (int)double.Parse(this.configModel.totalCountNumericUpDown);
                if (totalCnt > 30) totalCnt = 30;
                this.totalCountNumericUpDown.Value = totalCnt;
                this.buyTypeRadioButton1.Checked = Convert.ToBoolean(this.configModel.buyTypeRadioButton1);
                this.buyTypeRadioButton2.Checked = Convert.ToBoolean(this.configModel.buyTypeRadioButton2);
                // double.Parse uses the current culture, so the decimal separator must match the
                // one the saved text was written with; the double is then cast to decimal for
                // NumericUpDown.Value.
                this.onceRateAmountNumericUpDown.Value = (decimal)double.Parse(this.configModel.onceRateAmountNumericUpDown);
                // Runs only after the once-amount, total count, buy type and rate controls above
                // hold their loaded values.
                setOnceAmount();

                // 자동 매수
                this.autoBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.autoBuyCheckBox);

                // This flag decides whether the two buy-time pickers are locked to a fixed window
                // or loaded from the saved times.
                this.buyTimeCheckBox.Checked = Convert.ToBoolean(this.configModel.buyTimeCheckBox);                 // immediate buy 체크박스
                if (this.buyTimeCheckBox.Checked == true)
                {
                    // With the flag on, the pickers are disabled and given fixed times, so the
                    // saved buyTimePicker1/2 strings are ignored.
                    this.buyTimePicker1.Enabled = false;
                    this.buyTimePicker2.Enabled = false;

                    this.buyTimePicker1.Value = new DateTime(2010, 1, 1, 17, 0, 0);    // 밤 17시부터 실행
                    this.buyTimePicker2.Value = new DateTime(2010, 1, 1, 9, 0, 0);    // 09시까지 실행
                }
                else
                {
                    this.buyTimePicker1.Enabled = true;
                    this.buyTimePicker2.Enabled = true;

                    // Saved times are "H:mm" text; only a string that splits into exactly two
                    // parts is applied. "09:30" sets 9:30, while "9:30:00" (three parts) or an
                    // empty string leaves the picker unchanged. Non-numeric parts, or hours and
                    // minutes out of range, make int.Parse or the DateTime constructor throw. Only
                    // the time of day matters; the date part is fixed.
                    string[] startParts = configModel.buyTimePicker1.Split(':');
                    if (startParts.Length == 2)
                    {
                        this.buyTimePicker1.Value = new DateTime(2010, 1, 1, int.Parse(startParts[0]), int.Parse(startParts[1]), 0);
                    }

                    string[] endParts = configModel.buyTimePicker2.Split(':');
                    if (endParts.Length == 2)
                    {
                        this.buyTimePicker2.Value = new DateTime(2010, 1, 1, int.Parse(endParts[0]), int.Parse(endParts[1]), 0);
                    }
                }


                // The saved value is assigned as SelectedItem, so it has to match an entry already
                // in the combo box's Items for a selection to show.
                this.optionBuyComboBox.SelectedItem = configModel.optionBuyComboBox;
                this.buyHogaNumericUpDown.Value = (decimal)double.Parse(this.configModel.buyHogaNumericUpDown);

                // Auto-sell settings follow: the sell-type flags, then the profit start/stop,
                // take-profit and stop-loss values.
                this.autoSellCheckBox.Checked = Convert.ToBoolean(this.configModel.autoSellCheckBox);

                this.sellTypeCheckBox2.Checked = Convert.ToBoolean(this.configModel.sellTypeCheckBox2);
                this.sellTypeCheckBox3.Checked = Convert.ToBoolean(this.configModel.sellTypeCheckBox3);
                this.startProfitNumericUpDown3.Value = (decimal)double.Parse(this.configModel.startProfitNumericUpDown3);
                this.stopProfitNumericUpDown3.Value = (decimal)double.Parse(this.configModel.stopProfitNumericUpDown3);
                this.takeProfitNumericUpDown.Value = (decimal)double.Parse(this.configModel.takeProfitNumericUpDown);
                this.startProfitNumericUpDown.Value = (decimal)double.Parse(this.configModel.startProfitNumericUpDown);
                this.stopProfitNumericUpDown.Value = (decimal)double.Parse(this.configModel.stopProfitNumericUpDown);
                this.stopLossCheckBox.Checked = Convert.ToBoolean(this.configModel.stopLossCheckBox);
                this.stopLossNumericUpDown.Value = (decimal)double.Parse(this.configModel.stopLossNumericUpDown);

                // 분활매도
                this.optionSellComboBox.SelectedItem = configModel.optionSellComboBox;
                this.sellHogaNumericUpDown.Value = (decimal)double.Parse(this.configModel.sellHogaNumericUpDown);

                // Time-based and delayed sell flags, with their numeric settings.
                this.timeSellCheckBox.Checked = Convert.ToBoolean(this.configModel.timeSellCheckBox);
                this.delaySellCheckBox.Checked = Convert.ToBoolean(this.configModel.delaySellCheckBox);
                this.timeSellNumericUpDown.Value = (decimal)double.Parse(this.configModel.timeSellNumericUpDown);
                this.delaySellNumericUpDown.Value = (decimal)double.Parse(this.configModel.delaySellNumericUpDown);

                this.takeProfitCheckBox.Checked = Convert.ToBoolean(this.configModel.takeProfitCheckBox);

                // buyTimeCheckBox was already set from this same field above, so this assignment
                // repeats the same value and leaves the picker enable state decided earlier.
                this.buyTimeCheckBox.Checked = Convert.ToBoolean(this.configModel.buyTimeCheckBox);
                // Five numbered split-sell rows follow, each with an enable flag, a count, an
                // amount and a rate, plus a master flag for the group.
                this.divideCheckBox.Checked = Convert.ToBoolean(this.configModel.divideCheckBox);
                this.divideCheckBox1.Checked = Convert.ToBoolean(this.configModel.divideCheckBox1);
                this.divideCheckBox2.Checked = Convert.ToBoolean(this.configModel.divideCheckBox2);
                this.divideCheckBox3.Checked = Convert.ToBoolean(this.configModel.divideCheckBox3);
                this.divideCheckBox4.Checked = Convert.ToBoolean(this.configModel.divideCheckBox4);
                this.divideCheckBox5.Checked = Convert.ToBoolean(this.configModel.divideCheckBox5);

                this.divideCountNumericUpDown1.Value = (decimal)double.Parse(this.configModel.divideCountNumericUpDown1);
                this.divideCountNumericUpDown2.Value = (decimal)double.Parse(this.configModel.divideCountNumericUpDown2);
                this.divideCountNumericUpDown3.Value = (decimal)double.Parse(this.configModel.divideCountNumericUpDown3);
                this.divideCountNumericUpDown4.Value = (decimal)double.Parse(this.configModel.divideCountNumericUpDown4);
                this.divideCountNumericUpDown5.Value = (decimal)double.Parse(this.configModel.divideCountNumericUpDown5);
                // All five split amounts are loaded only when the first one is non-empty; if row
                // 1's amount is missing, rows 2 to 5 are skipped too, even when they have values.
                if (!string.IsNullOrEmpty(this.configModel.divideAmountNumericUpDown1))
                {
                    SetAmountValue(this.divideAmountNumericUpDown1, configModel.divideAmountNumericUpDown1);
                    SetAmountValue(this.divideAmountNumericUpDown2, configModel.divideAmountNumericUpDown2);
                    SetAmountValue(this.divideAmountNumericUpDown3, configModel.divideAmountNumericUpDown3);
                    SetAmountValue(this.divideAmountNumericUpDown4, configModel.divideAmountNumericUpDown4);
                    SetAmountValue(this.divideAmountNumericUpDown5, configModel.divideAmountNumericUpDown5);
                }
                this.divideRateNumericUpDown1.Value = (decimal)double.Parse(this.configModel.divideRateNumericUpDown1);
                this.divideRateNumericUpDown2.Value = (decimal)double.Parse(this.configModel.divideRateNumericUpDown2);
                this.divideRateNumericUpDown3.Value = (decimal)double.Parse(this.configModel.divideRateNumericUpDown3);
                this.divideRateNumericUpDown4.Value = (decimal)double.Parse(this.configModel.divideRateNumericUpDown4);
                this.divideRateNumericUpDown5.Value = (decimal)double.Parse(this.configModel.divideRateNumericUpDown5);

                // Additional-buy group: master flag plus five rows, each with a flag, a count fed
                // through SetAmountValue and a rate parsed directly.
                this.waterCheckBox.Checked = Convert.ToBoolean(this.configModel.waterCheckBox);
                this.waterCheckBox1.Checked = Convert.ToBoolean(this.configModel.waterCheckBox1);
                this.waterCheckBox2.Checked = Convert.ToBoolean(this.configModel.waterCheckBox2);
                this.waterCheckBox3.Checked = Convert.ToBoolean(this.configModel.waterCheckBox3);
                this.waterCheckBox4.Checked = Convert.ToBoolean(this.configModel.waterCheckBox4);
                this.waterCheckBox5.Checked = Convert.ToBoolean(this.configModel.waterCheckBox5);

                SetAmountValue(this.waterCountNumericUpDown1, configModel.waterCountNumericUpDown1);
                SetAmountValue(this.waterCountNumericUpDown2, configModel.waterCountNumericUpDown2);
                SetAmountValue(this.waterCountNumericUpDown3, configModel.waterCountNumericUpDown3);
                SetAmountValue(this.waterCountNumericUpDown4, configModel.waterCountNumericUpDown4);
                SetAmountValue(this.waterCountNumericUpDown5, configModel.waterCountNumericUpDown5);
                this.waterRateNumericUpDown1.Value = (decimal)double.Parse(this.configModel.waterRateNumericUpDown1);
                this.waterRateNumericUpDown2.Value = (decimal)double.Parse(this.configModel.waterRateNumericUpDown2);
                this.waterRateNumericUpDown3.Value = (decimal)double.Parse(this.configModel.waterRateNumericUpDown3);
                this.waterRateNumericUpDown4.Value = (decimal)double.Parse(this.configModel.waterRateNumericUpDown4);
                this.waterRateNumericUpDown5.Value = (decimal)double.Parse(this.configModel.waterRateNumericUpDown5);


                // Seven buy-condition and three sell-condition selections; each depends on the
                // same SelectedItem matching as the order combos above.
                this.buyConditionComboBox.SelectedItem = configModel.buyConditionComboBox;
                this.buyConditionComboBox2.SelectedItem = configModel.buyConditionComboBox2;
                this.buyConditionComboBox3.SelectedItem = configModel.buyConditionComboBox3;
                this.buyConditionComboBox4.SelectedItem = configModel.buyConditionComboBox4;
                this.buyConditionComboBox5.SelectedItem = configModel.buyConditionComboBox5;
                this.buyConditionComboBox6.SelectedItem = configModel.buyConditionComboBox6;
                this.buyConditionComboBox7.SelectedItem = configModel.buyConditionComboBox7;
                this.sellConditionComboBox.SelectedItem = configModel.sellConditionComboBox;
                this.sellConditionComboBox2.SelectedItem = configModel.sellConditionComboBox2;
                this.sellConditionComboBox3.SelectedItem = configModel.sellConditionComboBox3;


                this.telegramCheckBox.Checked = Convert.ToBoolean(this.configModel.telegramCheckBox);
                // A field is decrypted only when the model is marked encrypted and the field is
                // non-empty; otherwise the stored text is used as it is, with null turned into "",
                // so _tokenValue is never null after this.
                this._tokenValue = (configModel.isEncrypted && !string.IsNullOrEmpty(configModel.telegramTokenTextBox))
                    ? CommonFunction.DecryptField(configModel.telegramTokenTextBox)
                    : (configModel.telegramTokenTextBox ?? "");
                this._chatIdValue = (configModel.isEncrypted && !string.IsNullOrEmpty(configModel.telegramChatIdTextBox))
                    ? CommonFunction.DecryptField(configModel.telegramChatIdTextBox)
                    : (configModel.telegramChatIdTextBox ?? "");
                // Both boxes start masked (visible false). The token passes 10 and 0 and the chat
                // id passes 0 and 4 as showStart/showEnd to GetMaskedValue. An empty value leaves
                // the box empty and editable instead, as ApplyKeyMask shows.
                ApplyKeyMask(this.telegramTokenTextBox, this.btnViewToken, this._tokenValue, false, 10, 0);
                ApplyKeyMask(this.telegramChatIdTextBox, this.btnViewChatId, this._chatIdValue, false, 0, 4);

                // 전체 매도
                this.allSellCheckBox.Checked = Convert.ToBoolean(this.configModel.allSellCheckBox);
                // Same two-part "H:mm" rule as the buy-time pickers: a string in any other shape
                // leaves allSellDateTimePicker unchanged.
                string[] allSellTime = configModel.allSellDateTimePicker.Split(':');
                if (allSellTime.Length == 2)
                {
                    DateTime setTime = new DateTime(2010, 1, 1, int.Parse(allSellTime[0]), int.Parse(allSellTime[1]), 0);
                    this.allSellDateTimePicker.Value = setTime;
                }

                // Day-level profit and loss sell limits, with their flags, and the day sell-stop
                // flag.
                this.profitSellCheckBox.Checked = Convert.ToBoolean(this.configModel.profitSellCheckBox);
                SetAmountValue(this.profitSellnumericUpDown, configModel.profitSellnumericUpDown);
                this.lossSellCheckBox.Checked = Convert.ToBoolean(this.configModel.lossSellCheckBox);
                SetAmountValue(this.lossSellnumericUpDown, configModel.lossSellnumericUpDown);
                this.daySellStopCheckBox.Checked = Convert.ToBoolean(this.configModel.daySellStopCheckBox);

                // Per-condition buy amounts for the seven buy conditions, then sell rates for the
                // three sell conditions.
                SetAmountValue(this.buyCondAmountNumericUpDown, configModel.buyCondAmountNumericUpDown);
                SetAmountValue(this.buyCondAmountNumericUpDown2, configModel.buyCondAmountNumericUpDown2);
                SetAmountValue(this.buyCondAmountNumericUpDown3, configModel.buyCondAmountNumericUpDown3);
                SetAmountValue(this.buyCondAmountNumericUpDown4, configModel.buyCondAmountNumericUpDown4);
                SetAmountValue(this.buyCondAmountNumericUpDown5, configModel.buyCondAmountNumericUpDown5);
                SetAmountValue(this.buyCondAmountNumericUpDown6, configModel.buyCondAmountNumericUpDown6);
                SetAmountValue(this.buyCondAmountNumericUpDown7, configModel.buyCondAmountNumericUpDown7);
                this.sellCondRateNumericUpDown.Value = (decimal)double.Parse(this.configModel.sellCondRateNumericUpDown);
                this.sellCondRateNumericUpDown2.Value = (decimal)double.Parse(this.configModel.sellCondRateNumericUpDown2);
                this.sellCondRateNumericUpDown3.Value = (decimal)double.Parse(this.configModel.sellCondRateNumericUpDown3);

                this.useOnecAmoutCheckBox.Checked = Convert.ToBoolean(this.configModel.useOnecAmoutCheckBox);
                this.sellRateAllCheckBox.Checked = Convert.ToBoolean(this.configModel.sellRateAllCheckBox);

                this.toolTipShowCheckBox.Checked = Convert.ToBoolean(this.configModel.toolTipShowCheckBox);
                // The tooltip component is switched to match the checkbox, so tooltips show or
                // hide at once without waiting for a CheckedChanged event.
                if (this.toolTipShowCheckBox.Checked == true)
                {
                    this.toolTip1.Active = true;
                }
                else
                {
                    this.toolTip1.Active = false;
                }

                // Unfilled-order cancel flags for buys and sells, with how many seconds to wait
                // before cancelling.
                this.buyCancelCheckBox.Checked = Convert.ToBoolean(this.configModel.buyCancelCheckBox);
                this.sellCancelCheckBox.Checked = Convert.ToBoolean(this.configModel.sellCancelCheckBox);
                this.buyCancelDirectCheckBox.Checked = Convert.ToBoolean(this.configModel.buyCancelDirectCheckBox);
                this.sellCancelDirectCheckBox.Checked = Convert.ToBoolean(this.configModel.sellCancelDirectCheckBox);
                this.buyWaitSecondNumericUpDown.Value = (decimal)double.Parse(this.configModel.buyWaitSecondNumericUpDown);
                this.sellWaitSecondNumericUpDown.Value = (decimal)double.Parse(this.configModel.sellWaitSecondNumericUpDown);

                // Re-buy flag, plus the reset-after-additional-buy flag and its profit value.
                this.reBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.reBuyCheckBox);
                this.waterResetBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.waterResetBuyCheckBox);
                this.waterProfitNumericUpDown.Value = (decimal)double.Parse(this.configModel.waterProfitNumericUpDown);

                // 전체 매수
                this.allBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.allBuyCheckBox);
                // Both the first and the second all-buy time use the same two-part split; a
                // malformed string leaves the picker as it was.
                string[] allBuyTime = configModel.allBuyDateTimePicker.Split(':');
                if (allBuyTime.Length == 2)
                {
                    DateTime setTime = new DateTime(2010, 1, 1, int.Parse(allBuyTime[0]), int.Parse(allBuyTime[1]), 0);
                    this.allBuyDateTimePicker.Value = setTime;
                }
                // Three item flags for the all-buy feature, then the split-reset sell flag and its
                // value.
                this.allBuyItem1CheckBox.Checked = Convert.ToBoolean(this.configModel.allBuyItem1CheckBox);
                this.allBuyItem2CheckBox.Checked = Convert.ToBoolean(this.configModel.allBuyItem2CheckBox);
                this.allBuyItem3CheckBox.Checked = Convert.ToBoolean(this.configModel.allBuyItem3CheckBox);

                this.divideResetSellCheckBox.Checked = Convert.ToBoolean(this.configModel.divideResetSellCheckBox);
                this.divideResetSellNumericUpDown.Value = (decimal)double.Parse(this.configModel.divideResetSellNumericUpDown);

                this.allBuy2CheckBox.Checked = Convert.ToBoolean(this.configModel.allBuy2CheckBox);
                string[] allBuy2Time = configModel.allBuy2DateTimePicker.Split(':');
                if (allBuy2Time.Length == 2)
                {
                    DateTime setTime = new DateTime(2010, 1, 1, int.Parse(allBuy2Time[0]), int.Parse(allBuy2Time[1]), 0);
                    this.allBuy2DateTimePicker.Value = setTime;
                }

                // Two independent buy-restriction flags.
                this.divideNoBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.divideNoBuyCheckBox);
                this.oneBuyCheckBox.Checked = Convert.ToBoolean(this.configModel.oneBuyCheckBox);

                // Additional-buy mode radio pair and five per-row percentages.
                this.waterRadioButton1.Checked = Convert.ToBoolean(this.configModel.waterRadioButton1);
                this.waterRadioButton2.Checked = Convert.ToBoolean(this.configModel.waterRadioButton2);
                this.waterPercentNumericUpDown1.Value = (decimal)double.Parse(this.configModel.waterPercentNumericUpDown1);
                this.waterPercentNumericUpDown2.Value = (decimal)double.Parse(this.configModel.waterPercentNumericUpDown2);
                this.waterPercentNumericUpDown3.Value = (decimal)double.Parse(this.configModel.waterPercentNumericUpDown3);
                this.waterPercentNumericUpDown4.Value = (decimal)double.Parse(this.configModel.waterPercentNumericUpDown4);
                this.waterPercentNumericUpDown5.Value = (decimal)double.Parse(this.configModel.waterPercentNumericUpDown5);

                // Loss-side split-sell group mirrors the profit-side rows: five flags, counts,
                // rates and amounts, with its own radio pair; the profit-side radio pair is loaded
                // here too.
                this.divideLossCheckBox.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox);
                this.divideLossCheckBox1.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox1);
                this.divideLossCheckBox2.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox2);
                this.divideLossCheckBox3.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox3);
                this.divideLossCheckBox4.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox4);
                this.divideLossCheckBox5.Checked = Convert.ToBoolean(this.configModel.divideLossCheckBox5);
                this.divideLossCountNumericUpDown1.Value = (decimal)double.Parse(this.configModel.divideLossCountNumericUpDown1);
                this.divideLossCountNumericUpDown2.Value = (decimal)double.Parse(this.configModel.divideLossCountNumericUpDown2);
                this.divideLossCountNumericUpDown3.Value = (decimal)double.Parse(this.configModel.divideLossCountNumericUpDown3);
                this.divideLossCountNumericUpDown4.Value = (decimal)double.Parse(this.configModel.divideLossCountNumericUpDown4);
                this.divideLossCountNumericUpDown5.Value = (decimal)double.Parse(this.configModel.divideLossCountNumericUpDown5);
                this.divideLossRateNumericUpDown1.Value = (decimal)double.Parse(this.configModel.divideLossRateNumericUpDown1);
                this.divideLossRateNumericUpDown2.Value = (decimal)double.Parse(this.configModel.divideLossRateNumericUpDown2);
                this.divideLossRateNumericUpDown3.Value = (decimal)double.Parse(this.configModel.divideLossRateNumericUpDown3);
                this.divideLossRateNumericUpDown4.Value = (decimal)double.Parse(this.configModel.divideLossRateNumericUpDown4);
                this.divideLossRateNumericUpDown5.Value = (decimal)double.Parse(this.configModel.divideLossRateNumericUpDown5);
                this.divideLossRadioButton1.Checked = Convert.ToBoolean(this.configModel.divideLossRadioButton1);
                this.divideLossRadioButton2.Checked = Convert.ToBoolean(this.configModel.divideLossRadioButton2);
                this.divideRadioButton1.Checked = Convert.ToBoolean(this.configModel.divideRadioButton1);
                this.divideRadioButton2.Checked = Convert.ToBoolean(this.configModel.divideRadioButton2);
                SetAmountValue(this.divideLossAmountNumericUpDown1, configModel.divideLossAmountNumericUpDown1);
                SetAmountValue(this.divideLossAmountNumericUpDown2, configModel.divideLossAmountNumericUpDown2);
                SetAmountValue(this.divideLossAmountNumericUpDown3, configModel.divideLossAmountNumericUpDown3);
                SetAmountValue(this.divideLossAmountNumericUpDown4, configModel.divideLossAmountNumericUpDown4);
                SetAmountValue(this.divideLossAmountNumericUpDown5, configModel.divideLossAmountNumericUpDown5);

                // Numeric value for the all-sell feature, separate from its time picker above.
                this.allSellNumericUpDown.Value = (decimal)double.Parse(this.configModel.allSellNumericUpDown);

                // Another five-row group with a master flag, a radio pair, and per-row counts,
                // rates and percentages.
                this.fireCheckBox.Checked = Convert.ToBoolean(this.configModel.fireCheckBox);
                this.fireRadioButton1.Checked = Convert.ToBoolean(this.configModel.fireRadioButton1);
                this.fireRadioButton2.Checked = Convert.ToBoolean(this.configModel.fireRadioButton2);
                this.fireCheckBox1.Checked = Convert.ToBoolean(this.configModel.fireCheckBox1);
                this.fireCheckBox2.Checked = Convert.ToBoolean(this.configModel.fireCheckBox2);
                this.fireCheckBox3.Checked = Convert.ToBoolean(this.configModel.fireCheckBox3);
                this.fireCheckBox4.Checked = Convert.ToBoolean(this.configModel.fireCheckBox4);
                this.fireCheckBox5.Checked = Convert.ToBoolean(this.configModel.fireCheckBox5);
                SetAmountValue(this.fireCountNumericUpDown1, configModel.fireCountNumericUpDown1);
                SetAmountValue(this.fireCountNumericUpDown2, configModel.fireCountNumericUpDown2);
                SetAmountValue(this.fireCountNumericUpDown3, configModel.fireCountNumericUpDown3);
                SetAmountValue(this.fireCountNumericUpDown4, configModel.fireCountNumericUpDown4);
                SetAmountValue(this.fireCountNumericUpDown5, configModel.fireCountNumericUpDown5);
                this.fireRateNumericUpDown1.Value = (decimal)double.Parse(this.configModel.fireRateNumericUpDown1);
                this.fireRateNumericUpDown2.Value = (decimal)double.Parse(this.configModel.fireRateNumericUpDown2);
                this.fireRateNumericUpDown3.Value = (decimal)double.Parse(this.configModel.fireRateNumericUpDown3);
                this.fireRateNumericUpDown4.Value = (decimal)double.Parse(this.configModel.fireRateNumericUpDown4);
                this.fireRateNumericUpDown5.Value = (decimal)double.Parse(this.configModel.fireRateNumericUpDown5);
                this.firePercentNumericUpDown1.Value = (decimal)double.Parse(this.configModel.firePercentNumericUpDown1);
                this.firePercentNumericUpDown2.Value = (decimal)double.Parse(this.configModel.firePercentNumericUpDown2);
                this.firePercentNumericUpDown3.Value = (decimal)double.Parse(this.configModel.firePercentNumericUpDown3);
                this.firePercentNumericUpDown4.Value = (decimal)double.Parse(this.configModel.firePercentNumericUpDown4);
                this.firePercentNumericUpDown5.Value = (decimal)double.Parse(this.configModel.firePercentNumericUpDown5);

                // TradingView settings held directly on this form; the flags, percent, count and
                // max-count values are loaded here before the rest of the TradingView settings are
                // applied below.
                this.tradingviewCheckBox.Checked = Convert.ToBoolean(this.configModel.tradingviewCheckBox);
                this.tradingviewRadioButton1.Checked = Convert.ToBoolean(this.configModel.tradingviewRadioButton1);
                this.tradingviewRadioButton2.Checked = Convert.ToBoolean(this.configModel.tradingviewRadioButton2);
                this.tradingviewPercentNumericUpDown.Value = (decimal)double.Parse(this.configModel.tradingviewPercentNumericUpDown);
                SetAmountValue(this.tradingviewCountNumericUpDown, configModel.tradingviewCountNumericUpDown);
                this.tradingviewMaxCheckBox.Checked = Convert.ToBoolean(this.configModel.tradingviewMaxCheckBox);
                SetAmountValue(this.tradingviewMaxNumericUpDown, configModel.tradingviewMaxNumericUpDown);
                this.tradingviewMaxCountCheckBox.Checked = Convert.ToBoolean(this.configModel.tradingviewMaxCountCheckBox);
                this.tradingviewMaxCountNumericUpDown.Value = (decimal)double.Parse(this.configModel.tradingviewMaxCountNumericUpDown);

                // Master flags for buying and selling across all items.
                this.autoBuyAllCheckBox.Checked = Convert.ToBoolean(this.configModel.autoBuyAllCheckBox);
                this.autoSellAllCheckBox.Checked = Convert.ToBoolean(this.configModel.autoSellAllCheckBox);

                // Gets the whole deserialized model, so the remaining TradingView settings come
                // from the same file.
                loadTradingViewConfig(configModel);

                // Unlike the other key fields, the approve key is assigned only when the saved
                // value is non-empty; with an empty field, any earlier _approveKeyValue is kept
                // and masked below.
                if (!string.IsNullOrEmpty(configModel.approveKeyTextBox))
                {
                    this._approveKeyValue = configModel.isEncrypted
                        ? CommonFunction.DecryptField(configModel.approveKeyTextBox)
                        : configModel.approveKeyTextBox;
                }
                // The approve key shows its first 3 characters when masked.
                ApplyKeyMask(this.approveKeyTextBox, this.btnViewApproveKey, this._approveKeyValue, false, 3, 0);

                // Same decrypt-or-raw rule as the telegram fields, so an empty saved key becomes
                // "" and its box opens editable.
                this._apiKeyValue = (configModel.isEncrypted && !string.IsNullOrEmpty(configModel.apiKeyTextBox))
                    ? CommonFunction.DecryptField(configModel.apiKeyTextBox)
                    : (configModel.apiKeyTextBox ?? "");
                this._secretKeyValue = (configModel.isEncrypted && !string.IsNullOrEmpty(configModel.secretKeyTextBox))
                    ? CommonFunction.DecryptField(configModel.secretKeyTextBox)
                    : (configModel.secretKeyTextBox ?? "");
                // The API key keeps 8 leading characters visible; the secret key passes 0 and 0,
                // which leaves no unmasked start or end.
                ApplyKeyMask(this.apiKeyTextBox, this.btnViewApiKey, this._apiKeyValue, false, 8, 0);
                ApplyKeyMask(this.secretKeyTextBox, this.btnViewSecretKey, this._secretKeyValue, false, 0, 0);

                // Runs last, once every control holds its loaded value.
                setAllDisplay();
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // The start button hands off to startCondition; nothing else happens on this click.
            this.startCondition();

        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // The stop button hands off to stopCondition; nothing else happens on this click.
            this.stopCondition();
        }

        /// <summary>
        /// 종목 리스트 - 나스닥, 뉴욕, 아멕스
        /// </summary>
        private void getCodeListByMarket()
        {
            // Without a login, no request is sent and lastCodeListRequestTime is not updated.
            if (!Common.isLogin) return;
            // The timestamp is set before the requests go out, and ensureCodeList uses it to allow
            // at most one refetch per minute.
            this.lastCodeListRequestTime = DateTime.Now;

            // The list is replaced, not cleared, so it stays empty until the first market's reply
            // reaches OnCodeListLoaded.
            Common.itemInfoList = new List<ItemInfo>();

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times this method runs; without the removal, each call would add another handler.
            Common.openApi.OnCodeListLoaded -= OnCodeListLoaded;
            Common.openApi.OnCodeListLoaded += OnCodeListLoaded;

            // Three requests, one per exchange. Each reply arrives separately through
            // OnCodeListLoaded, so the list grows market by market.
            openApi.GetCodeListByMarket(UsExchange.NASDAQ);
            openApi.GetCodeListByMarket(UsExchange.NYSE);
            openApi.GetCodeListByMarket(UsExchange.AMEX);
        }

        /// <summary>
        /// Merges one market's symbols into Common.itemInfoList; each symbol code appears at most
        /// once, and the entry from the latest reply wins.
        /// </summary>
        private void OnCodeListLoaded(object sender, KiwoomCodeListLoadedArgs e)
        {
            // Guards against a reply that arrives when the list was never created.
            if (Common.itemInfoList == null) Common.itemInfoList = new List<ItemInfo>();
            // A null event or item list adds nothing and writes no log line.
            if (e == null || e.Items == null) return;

            foreach (var item in e.Items)
            {
                // A code already in the list is removed and added again below, so a symbol
                // returned by two markets ends up with the later market's name and tag. Each
                // lookup scans the whole list.
                var exists = Common.itemInfoList.Find(o => o.itemCode == item.Code);
                if (exists != null) Common.itemInfoList.Remove(exists);

                // ETFs get the tag "ETF" in place of the market name, so an ETF on any exchange
                // reports "ETF" as its market.
                Common.itemInfoList.Add(new ItemInfo(item.Code, item.Name, item.IsEtf ? "ETF" : e.Market));
            }

            // Logs this reply's item count next to the running total; for example, a reply of
            // 3,000 items into a list already holding 5,000 with no overlap logs 8,000.
            CommonFunction.WriteMessage(
                this.messagTextBox,
                "[종목정보][" + e.Market + "][" + e.Items.Count.ToString() + " 종목][전체 " + Common.itemInfoList.Count.ToString() + "]");
        }
        /// <summary>
        /// Refetches the symbol list only when it is null or empty, the user is logged in, and at
        /// least one minute has passed since the last request.
        /// </summary>
        private void ensureCodeList()
        {
            if (Common.itemInfoList != null && Common.itemInfoList.Count > 0) return;
            if (!Common.isLogin) return;
            // With a last request at 10:00:00, a call at 10:00:40 returns here, while a call at
            // 10:01:00 or later goes on to fetch.
            if (DateTime.Now < this.lastCodeListRequestTime.AddMinutes(1)) return;

            CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(this.messagTextBox, "[종목정보] 종목목록이 비어있어 다시 조회합니다.");
            this.getCodeListByMarket();
        }

        /// <summary>
        /// Turns a current price and a tick offset into a limit price that passes the tick-size
        /// check, correcting and logging when the first result fails it.
        /// </summary>
        private decimal getLimitOrderPrice(string stockCode, decimal nowPrice, int hogaDiff)
        {
            // May start a symbol-list refetch; the requests only go out, and this method does not
            // wait for their replies.
            ensureCodeList();

            decimal limitPrice = this.hogaPrice.getHogaPrice(nowPrice, hogaDiff, stockCode);
            // Zero or negative results are returned as they are, with no tick check or correction,
            // so callers need to handle non-positive prices.
            if (limitPrice <= 0) return limitPrice;

            // A price off the tick grid is replaced by normalizeHoga's result, and the before and
            // after prices are logged with the symbol and its market.
            if (!this.hogaPrice.isValidHoga(limitPrice, stockCode))
            {
                decimal corrected = this.hogaPrice.normalizeHoga(limitPrice, stockCode);
                CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(this.messagTextBox,
                    "[호가보정][" + stockCode + "][" + this.hogaPrice.getMarket(stockCode) + "]" +
                    "[$" + FmtPrice(limitPrice) + " -> $" + FmtPrice(corrected) + "]");
                limitPrice = corrected;
            }

            return limitPrice;
        }

        /// <summary>
        /// 로그인 처리	
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void OnEventConnect(object sender, KiwoomEventConnectArgs e)
        {
            // The connect event can come in on a thread other than the UI thread; Invoke re-enters
            // this method on the UI thread and waits for it, so the label and button updates below
            // happen on the thread that owns them.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => OnEventConnect(sender, e)));
                return;
            }

            // A return code of 0 means success; any other code takes the failure path.
            if (e.ReturnCode == 0)
            {
                Common.isLogin = true;
                CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(this.messagTextBox, "키움 계좌에 로그인되었습니다.");
                sendTelegramMessage("키움 계좌에 로그인되었습니다.");

                // The user id is read here but not used further in this method; the account list
                // string goes straight into the label.
                string userName = Common.openApi.GetLoginInfo("USER_NAME");
                string userId = Common.openApi.GetLoginInfo("USER_ID");
                string accountList = Common.openApi.GetLoginInfo("ACCLIST");
                this.accountLabel.Text = accountList;
                CommonFunction.WriteMessage(this.messagTextBox, "계좌번호를 가져왔습니다.");

                this.nameLabel.Text = userName + "키움 로그인 되었습니다.";

                // The balance, open-order and day-profit queries and the symbol list are requested
                // only after isLogin is set, because getCodeListByMarket returns early when it is
                // false.
                this.requestAccount();   // 계좌잔고평가내역요청
                this.requestOutstandingOrders();   // 미체결요청
                this.requestDayProfit();   // 당일실현손익요청
                this.getCodeListByMarket();
                // The login button stays disabled after a successful login, so it cannot be
                // pressed again while connected.
                this.loginButton.Enabled = false;
            }
            else
            {
                // Failure clears isLogin, so symbol-list requests and ensureCodeList do nothing
                // until a later login succeeds.
                Common.isLogin = false;

                // The server's message is used when present; otherwise a fixed fallback text.
                // Either way the numeric code is put in front, for example "[-100] message".
                string details = !string.IsNullOrEmpty(e.ReturnMsg)
                    ? e.ReturnMsg
                    : "키움 로그인 중 오류가 발생하였습니다.";
                string errorText = "[" + e.ReturnCode.ToString() + "] " + details;

                CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(this.messagTextBox, "로그인 실패 : " + errorText);
                // The CenterWinDialog object lives only for the duration of the MessageBox call
                // and is disposed right after it.
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show(errorText, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Re-enabled so the user can try again.
                this.loginButton.Enabled = true;
            }
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            this.loginExchange();
        }

        /// <summary>텍스트박스 값을 마스킹/원본 표시</summary>
        private void ApplyKeyMask(TextBox tb, Button btn, string value, bool visible, int showStart = 0, int showEnd = 0)
        {
            // An empty value always gives an editable, empty box with the hide label, even when
            // masking was asked for, so the user can type a new key. A read-only box therefore
            // always means it holds masked text, and the toggle and sync methods depend on that.
            if (visible || string.IsNullOrEmpty(value))
            {
                tb.ReadOnly = false;
                // When shown, the real value goes in; the empty-value case writes "".
                tb.Text = visible ? value : "";
                tb.ForeColor = SystemColors.WindowText;
                btn.Text = "숨기기";
            }
            else
            {
                // The masked box is read-only so its masked text cannot be edited and later taken
                // for the real key.
                tb.ReadOnly = true;
                tb.Text = CommonFunction.GetMaskedValue(value, showStart, showEnd);
                tb.ForeColor = Color.Gray;
                // The button label doubles as state: "보기" means the box is masked and "숨기기" means
                // it shows the real value.
                btn.Text = "보기";
            }
        }

        /// <summary>현재 보이는 텍스트박스 값을 _XxxValue 변수에 저장</summary>
        private void SyncVisibleKeyValues()
        {
            // Only editable boxes hold real text, so only those are copied back; a read-only box
            // holds masked text and copying it would overwrite the stored key.
            if (!this.approveKeyTextBox.ReadOnly) this._approveKeyValue = this.approveKeyTextBox.Text;
            if (!this.apiKeyTextBox.ReadOnly) this._apiKeyValue = this.apiKeyTextBox.Text;
            if (!this.secretKeyTextBox.ReadOnly) this._secretKeyValue = this.secretKeyTextBox.Text;
            if (!this.telegramTokenTextBox.ReadOnly) this._tokenValue = this.telegramTokenTextBox.Text;
            if (!this.telegramChatIdTextBox.ReadOnly) this._chatIdValue = this.telegramChatIdTextBox.Text;
        }

        // 내 신청 번호 보기/숨기기
        private void btnViewApproveKey_Click(object sender, EventArgs e)
        {
            // Text the user typed while the box was editable is captured first; without this step,
            // masking would show and keep the old value and lose the edit.
            if (!this.approveKeyTextBox.ReadOnly) this._approveKeyValue = this.approveKeyTextBox.Text;
            // The next state is the reverse of the current one: visible is true whenever the label
            // is not "숨기기", so a masked box becomes visible and a visible box becomes masked.
            ApplyKeyMask(this.approveKeyTextBox, this.btnViewApproveKey, this._approveKeyValue, this.btnViewApproveKey.Text != "숨기기", 3, 0);
        }

        private void btnViewApiKey_Click(object sender, EventArgs e)
        {
            // Same capture-then-toggle sequence as the approve key, with 8 leading characters
            // visible when masked.
            if (!this.apiKeyTextBox.ReadOnly) this._apiKeyValue = this.apiKeyTextBox.Text;
            ApplyKeyMask(this.apiKeyTextBox, this.btnViewApiKey, this._apiKeyValue, this.btnViewApiKey.Text != "숨기기", 8, 0);
        }

        private void btnViewSecretKey_Click(object sender, EventArgs e)
        {
            if (!this.secretKeyTextBox.ReadOnly) this._secretKeyValue = this.secretKeyTextBox.Text;
            // No show counts are passed, so the defaults of 0 and 0 apply, matching the masking
            // used when the config is loaded.
            ApplyKeyMask(this.secretKeyTextBox, this.btnViewSecretKey, this._secretKeyValue, this.btnViewSecretKey.Text != "숨기기");
        }
    }
}
