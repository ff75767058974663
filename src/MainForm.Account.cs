/*
 * Manages the account side of the trading form: it stops automatic trading, switches the sell-type
 * inputs, and refills the holdings, unfilled-order and today's realized-profit grids from REST
 * responses. requestAccount is the central path. It rebuilds the holdings grid and joins each
 * holding to its saved entry in Common.orderList by stock code and account. It recomputes fee and
 * net profit, sets the asset baselines, and then calls saveOrder. saveOrder writes the grid's
 * per-stock settings back into orderList and the order file. loadOrder reads that file and sets
 * each entry's delayed-sell and forced-liquidation times to "-", so saved deadlines never carry
 * over into a new session.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Turns automatic trading off and puts the form back into its idle state. Auto-reconnect
        /// is disabled before the notification and disconnect, the trading flag is cleared,
        /// Start/Load and every condition combo box are re-enabled, and then a stop request is sent
        /// for each selected condition.
        /// </summary>
        public void stopCondition()
        {
            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "자동매매가 중지되었습니다.");

            Common.openApi.AutoReconnectEnabled = false;

            sendTelegramMessage("자동매매가 중지되었습니다.");
            disconnectMango();

            isTrading = false;

            startButton.Enabled = true;
            stopButton.Enabled = false;

            loadButton.Enabled = true;

            buyConditionComboBox.Enabled = true;
            buyConditionComboBox2.Enabled = true;
            buyConditionComboBox3.Enabled = true;
            buyConditionComboBox4.Enabled = true;
            buyConditionComboBox5.Enabled = true;
            buyConditionComboBox6.Enabled = true;
            buyConditionComboBox7.Enabled = true;
            sellConditionComboBox.Enabled = true;
            sellConditionComboBox2.Enabled = true;
            sellConditionComboBox3.Enabled = true;

            // One try block covers all ten stop requests, so an exception from any of them ends
            // the loop there: the later conditions are not stopped and only the message reaches
            // the console.
            try
            {
                sendConditionStop(buyConditionComboBox.Text);

                sendConditionStop(buyConditionComboBox2.Text);
                sendConditionStop(buyConditionComboBox3.Text);
                sendConditionStop(buyConditionComboBox4.Text);
                sendConditionStop(buyConditionComboBox5.Text);
                sendConditionStop(buyConditionComboBox6.Text);
                sendConditionStop(buyConditionComboBox7.Text);
                sendConditionStop(sellConditionComboBox.Text);
                sendConditionStop(sellConditionComboBox2.Text);
                sendConditionStop(sellConditionComboBox3.Text);
            }
            catch (Exception e) {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Sends a stop for one condition, looking up its number by name in
        /// Common.conditionObjectList. An empty name does nothing.
        /// </summary>
        public void sendConditionStop(string CondName)
        {
            if (!string.IsNullOrEmpty(CondName))
            {
                // A name not in the condition list is skipped, so the conditions after it are still
                // stopped.
                string CondIdx = Common.conditionObjectList.Find(o => o.조건식명 == CondName)?.조건식번호 ?? string.Empty;

                if (!CondIdx.Equals(string.Empty))
                {
                    // The stored number is a string and is parsed here; a value that is not a
                    // plain integer throws, and in stopCondition that skips the remaining
                    // conditions.
                    openApi.SendConditionStop(CondName, int.Parse(CondIdx));

                    CommonFunction.WriteMessage(messagTextBox,"[조건식 중지요청][조건식명:" + CondName + "]" + CondIdx);

                    // Each condition that is actually stopped blocks the calling thread for one
                    // second, so stopping all ten selected conditions takes about ten seconds.
                    Thread.Sleep(1000);
                }
            }
        }

        public void buyCondition_SelectionChanged(object sender, EventArgs e)
        {

        }       

        /// <summary>
        /// Switches between the two sell modes. Option 1 enables the take-profit check box and
        /// value and disables the start/stop profit inputs and their labels. Option 2 does the
        /// reverse.
        /// </summary>
        public void sellTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;

            // CheckedChanged fires on the button being unchecked as well as on the one being
            // checked; returning early lets only the newly selected button set the controls.
            if (!radioButton.Checked)
            {
                return;
            }

            if (radioButton.Name.Equals("sellTypeRadioButton1"))
            {
                takeProfitCheckBox.Enabled          = true;
                takeProfitNumericUpDown.Enabled     = true;

                startProfitNumericUpDown.Enabled    = false;
                stopProfitNumericUpDown.Enabled     = false;
                tralLabel1.Enabled = false;
                tralLabel2.Enabled = false;
            }
            else if (radioButton.Name.Equals("sellTypeRadioButton2"))
            {
                takeProfitCheckBox.Enabled          = false;
                takeProfitNumericUpDown.Enabled     = false;

                startProfitNumericUpDown.Enabled    = true;
                stopProfitNumericUpDown.Enabled     = true;
                tralLabel1.Enabled = true;
                tralLabel2.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the three refreshes in this order without awaiting them. Each runs up to its
        /// first await before the next one begins, so their grids may finish updating in any order.
        /// </summary>
        private void requestAccount_Click(object sender, EventArgs e)
        {
            requestAccount();
            requestOutstandingOrders();
            requestDayProfit();

        }

        /// <summary>
        /// Refreshes the holdings grid from the account balance. It requires a login and a selected
        /// account, and it shows a warning and stops if either is missing. A null response leaves
        /// the grid, labels and baselines exactly as they were.
        /// </summary>
        private async Task requestAccount()
        {
            if (!Common.isLogin)
            {
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show("먼저 키움 로그인 하시기 바랍니다.", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return;
            }


            if (string.IsNullOrEmpty(accountLabel.Text))
            {
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show("계좌번호를 선택 하시기 바랍니다.", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return;
            }

            AccountBalanceResponse bal = await openApi.Rest.GetAccountBalance(accountLabel.Text);

            if (bal != null)
            {
                string acct = accountLabel.Text;
                amountLabel1.Text = FmtAmt(KV.M(bal.tot_pur_amt));
                amountLabel2.Text = FmtAmt(KV.M(bal.tot_evlt_amt));
                amountLabel3.Text = FmtAmt(KV.M(bal.tot_evlt_pl));
                amountLabel4.Text = FmtAmt(KV.M(bal.prsm_dpst_aset_amt));
                amountLabel5.Text = string.Format("{0:F2}", KV.D(bal.tot_prft_rt));

                stockDataGridView.Rows.Clear();

                // A missing holdings list counts as empty: the grid stays cleared, DAY_BUY_COUNT
                // becomes 0 and no rows are added.
                List<AccountHoldingItem> holds = bal.acnt_evlt_remn_indv_tot ?? new List<AccountHoldingItem>();

                DAY_BUY_COUNT = holds.Count;

                totalStockCountLabel.Text = DAY_BUY_COUNT.ToString();

                // Every holding's code and name go into the cache before any row is built, so
                // lookups made while rows are added already see the whole account.
                foreach (var ah in holds)
                {
                    if (!string.IsNullOrEmpty(ah.stk_cd) && !string.IsNullOrEmpty(ah.stk_nm))
                        openApi.Rest.SetCodeNameCache(KV.Code(ah.stk_cd), ah.stk_nm);
                }

                for (int i = 0; i < holds.Count; i++)
                {
                    AccountHoldingItem ah = holds[i];
                    string stockNum = KV.Code(ah.stk_cd);
                    string name = (ah.stk_nm ?? "").Trim();

                    // 키움 evltv_prft 단위 불확실 → 항상 재계산 (손익 - 수수료 - 세금 = 순손익)
                    decimal calcProfit = KV.M(ah.evltv_prft);
                    decimal buyPrice = KV.M(ah.pur_pric);
                    // The absolute value is used so a sign on the current price cannot flip the
                    // displayed price or the profit rate.
                    decimal cur = Math.Abs(KV.M(ah.cur_prc));
                    double profitRate = CalcProfitRate(cur, buyPrice);

                    int holdCountInt = KV.I(ah.rmnd_qty);
                    // Sell-available quantity can be lower than the held quantity, for example
                    // while a sell order is pending, so it is shown in a separate column.
                    int availCountInt = KV.I(ah.sell_alowq);       // ✅ 매도 가능수량 (보유와 별개)

                    decimal buyAmount = KV.M(ah.pur_amt);
                    decimal tax = KV.M(ah.tax);
                    decimal evalAmtFromServer = KV.M(ah.evlt_amt);

                    // When the server returns no evaluation amount it is rebuilt from quantity
                    // times price: 10 shares at 52,000 give 520,000.
                    if (evalAmtFromServer == 0) evalAmtFromServer = holdCountInt * cur;

                    // 수수료(원) 추정: (평가금액 - 손익 - 매입금액)
                    decimal fee = evalAmtFromServer - buyAmount - calcProfit;
                    // An implausible fee is dropped: negative, or more than 5% of the evaluation
                    // amount. With evaluation 1,050,000, purchase 1,000,000 and server profit
                    // 48,000, the fee is 2,000, which is under the 52,500 cap, so it is kept.
                    if (fee < 0 || fee > evalAmtFromServer * 0.05m) fee = 0;

                    // 순평가금액(순매출) = 평가금액 - 수수료 - 세금
                    decimal evalAmt = evalAmtFromServer - fee - tax;

                    // 순손익 = 순매출 - 매입금액
                    decimal evalProf = evalAmt - buyAmount;
                    // Continuing that example with tax 2,000: the net amount is 1,046,000 and the
                    // net profit is 46,000. calcProfit is replaced with this net figure, so the
                    // colouring below follows the value actually shown.
                    calcProfit = evalProf;

                    ///////////////////////////////////////////////////////////////////////////////
                    string purchaseType = "신규매수";
                    // These defaults apply to a holding that has no saved entry in orderList,
                    // which is shown as a new buy with all counters at zero.
                    string divideBuyCount = "0";
                    string takeProfitValue = "0";
                    string stopLimitValue = "0";
                    string delaySellTime = "";
                    string timeSellTime = "";
                    bool sellExcluded = false;
                    string divideBuyCountProfit = "0";
                    string buyConditionCount = "0";
                    string divideBuyCountLoss = "0";
                    string divideSellCount = "0";
                    string takeProfitValueLoss = "0";
                    string stopLimitValueLoss = "0";
                    bool buyExcluded = false;
                    string tradingview_buy_count = "0";

                    //order파일과 현재 보유종목 매칭
                    for (int j = 0; j < Common.orderList.Count; j++)
                    {
                        OrderModel item = Common.orderList[j];

                        if (string.IsNullOrEmpty(item.계좌))
                        {
                            item.계좌 = acct;
                        }
                    }

                    OrderModel orderModel = Common.orderList.Find(o => o.종목코드 == stockNum && o.계좌 == acct);
                    if (orderModel != null)
                    {
                        purchaseType = orderModel.구분;
                        divideBuyCount = orderModel.분할매수횟수;
                        takeProfitValue = orderModel.목표수익율;
                        stopLimitValue = orderModel.스탑기준율;
                        
                        delaySellTime = orderModel.매도보류;
                        timeSellTime = orderModel.강제청산;
                        sellExcluded = orderModel.매도제외;
                        divideBuyCountProfit = orderModel.분할매수횟수이익;
                        buyConditionCount = orderModel.조건식매수횟수;
                        divideBuyCountLoss = orderModel.분할매도횟수손실;
                        divideSellCount = orderModel.분할매도횟수;
                        takeProfitValueLoss = orderModel.목표수익율손실;
                        stopLimitValueLoss = orderModel.스탑기준율손실;
                        buyExcluded = orderModel.매수제외;
                        // An empty TradingView buy count is normalised to "0", matching the
                        // default used when no entry exists.
                        tradingview_buy_count = string.IsNullOrEmpty(orderModel.트레이딩뷰매수횟수) ? "0" : orderModel.트레이딩뷰매수횟수;
                    }

                    // On the first balance load both deadlines are shown as "-". On later loads
                    // only empty values are filled in: with the check box on, current time plus
                    // the configured minutes (09:10:00 plus 30 gives "09:40:00"), otherwise "-".
                    // Loaded entries already hold "-", so they are left unchanged.
                    if (!isAccountFirst)
                    {
                        if (string.IsNullOrEmpty(delaySellTime))
                        {
                            delaySellTime = delaySellCheckBox.Checked
                                ? DateTime.Now.AddMinutes((double)delaySellNumericUpDown.Value).ToString("HH:mm:ss")
                                : "-";
                        }

                        if (string.IsNullOrEmpty(timeSellTime))
                        {
                            timeSellTime = timeSellCheckBox.Checked
                                ? DateTime.Now.AddMinutes((double)timeSellNumericUpDown.Value).ToString("HH:mm:ss")
                                : "-";
                        }
                    }
                    else
                    {
                        delaySellTime = "-";
                        timeSellTime = "-";
                    }

                    ///////////////////////////////////////////////////////////////////////////////
                    int idx = stockDataGridView.Rows.Count;
                    stockDataGridView.Rows.Add();
                    stockDataGridView["잔고_구분", idx].Value = purchaseType;
                    stockDataGridView["잔고_종목명", idx].Value = name;
                    stockDataGridView["잔고_수익률", idx].Value = string.Format("{0:F2}", profitRate);
                    stockDataGridView["잔고_목표수익율", idx].Value = takeProfitValue;
                    stockDataGridView["잔고_스탑기준율", idx].Value = stopLimitValue;
                    stockDataGridView["잔고_목표수익율손실", idx].Value = takeProfitValueLoss;
                    stockDataGridView["잔고_스탑기준율손실", idx].Value = stopLimitValueLoss;

                    stockDataGridView["잔고_현재가", idx].Value = FmtPrice(cur);
                    stockDataGridView["잔고_매입가", idx].Value = FmtPrice(buyPrice);
                    stockDataGridView["잔고_보유수량", idx].Value = string.Format("{0:N0}", holdCountInt);
                    stockDataGridView["잔고_가능수량", idx].Value = string.Format("{0:N0}", availCountInt);
                    stockDataGridView["잔고_종목코드", idx].Value = stockNum;

                    stockDataGridView["잔고_평가손익", idx].Value = FmtAmt(evalProf);

                    // 버튼
                    stockDataGridView["잔고_매도", idx].Value = "전체매도";
                    stockDataGridView["잔고_절반매도", idx].Value = "절반매도";

                    // 순평가금액 & 순매입금액 & 수수료/세금 & 순평가손익
                    stockDataGridView["잔고_평가금액", idx].Value = FmtAmt(evalAmt);
                    stockDataGridView["잔고_매입금액", idx].Value = FmtAmt(buyAmount);
                    stockDataGridView["잔고_수수료합", idx].Value = FmtAmt(fee);
                    stockDataGridView["잔고_세금", idx].Value = FmtAmt(tax);

                    stockDataGridView["잔고_매도보류", idx].Value = delaySellTime;
                    stockDataGridView["잔고_강제청산", idx].Value = timeSellTime;
                    stockDataGridView["잔고_매도제외", idx].Value = sellExcluded;

                    stockDataGridView["잔고_조건식매수횟수", idx].Value = buyConditionCount;
                    stockDataGridView["잔고_트레이딩뷰매수횟수", idx].Value = tradingview_buy_count;
                    stockDataGridView["잔고_분할매도횟수", idx].Value = divideSellCount;
                    stockDataGridView["잔고_분할매수횟수이익", idx].Value = divideBuyCountProfit;
                    stockDataGridView["잔고_분할매도횟수손실", idx].Value = divideBuyCountLoss;
                    stockDataGridView["잔고_분할매수횟수", idx].Value = divideBuyCount;
                    stockDataGridView["잔고_매수제외", idx].Value = buyExcluded;

                    // 컬러링
                    if (calcProfit > 0) stockDataGridView["잔고_평가손익", idx].Style.ForeColor = Color.Red;
                    else if (calcProfit < 0) stockDataGridView["잔고_평가손익", idx].Style.ForeColor = Color.Blue;

                    if (profitRate > 0) stockDataGridView["잔고_수익률", idx].Style.ForeColor = Color.Red;
                    else if (profitRate < 0) stockDataGridView["잔고_수익률", idx].Style.ForeColor = Color.Blue;

                    // The background colour marks the purchase type; any type not listed here,
                    // including the new-buy default, gets white.
                    if (purchaseType.Equals("트레일링")) stockDataGridView["잔고_구분", idx].Style.BackColor = Color.LightGray;
                    else if (purchaseType.Equals("분할매수")) stockDataGridView["잔고_구분", idx].Style.BackColor = Color.Yellow;
                    else if (purchaseType.Equals("분할익절") || purchaseType.Equals("분할손절"))
                        stockDataGridView["잔고_구분", idx].Style.BackColor = Color.Aqua;
                    else stockDataGridView["잔고_구분", idx].Style.BackColor = Color.White;

                    // Each of the three lists is scanned from the end and loses at most one entry
                    // per holding: the last one with this stock code. Any earlier duplicates stay.
                    for (int k = buyWaterItemList.Count - 1; k >= 0; k--)
                    {
                        if (stockNum.Equals(buyWaterItemList[k].itemCode))
                        {
                            buyWaterItemList.RemoveAt(k);
                            break;
                        }
                    }
                    for (int k = buyFireItemList.Count - 1; k >= 0; k--)
                    {
                        if (stockNum.Equals(buyFireItemList[k].itemCode))
                        {
                            buyFireItemList.RemoveAt(k);
                            break;
                        }
                    }
                    for (int k = divideLossItemList.Count - 1; k >= 0; k--)
                    {
                        if (stockNum.Equals(divideLossItemList[k].itemCode))
                        {
                            divideLossItemList.RemoveAt(k);
                            break;
                        }
                    }

                    // Unless re-buying is allowed, a stock that is already held is also taken out
                    // of the buy list.
                    if (!reBuyCheckBox.Checked)
                        removeBuyItemList(stockNum, name);
                }

                // The baselines are set only after every row exists. basePlSum adds up the net
                // profit column as displayed, so it matches the grid rather than the server's
                // total.
                baseEstAsset = KV.M(bal.prsm_dpst_aset_amt);
                baseTotEvlt = KV.M(bal.tot_evlt_amt);

                basePlSum = 0;
                for (int i = 0; i < stockDataGridView.RowCount; i++)
                {
                    basePlSum += ToDec(stockDataGridView["잔고_평가손익", i].Value);
                }
                hasAssetBase = true;

                searchRealStock();
                // The first-load flag is cleared only here, after a non-null balance, so a failed
                // first request keeps the first-load behaviour for the next call.
                isAccountFirst = false;
                // saveOrder rebuilds this account's entries from the grid just filled, so it must
                // run after the row loop.
                saveOrder();

                if (!isTrading)
                {
                    setOnceAmount();
                }
            }
        }

        /// <summary>
        /// Refills the unfilled-order grid. It returns silently when not logged in or no account is
        /// selected, and a null response leaves the previous rows in place.
        /// </summary>
        private async Task requestOutstandingOrders()
        {
            if (!Common.isLogin) return;
            if (string.IsNullOrEmpty(accountLabel.Text)) return;

            UnfilledOrdersResponse resp = await openApi.Rest.GetUnfilledOrders(accountLabel.Text);

            if (resp != null)
            {
                outstandingDataGridView.Rows.Clear();

                List<UnfilledOrderItem> lst = resp.oso ?? new List<UnfilledOrderItem>();

                for (int i = 0; i < lst.Count; i++)
                {
                    UnfilledOrderItem item = lst[i];

                    // The grid is cleared first and receives one row per item, so the loop index i
                    // is also the row index.
                    outstandingDataGridView.Rows.Add();

                    outstandingDataGridView["미체결_주문번호", i].Value = (item.ord_no ?? "").Trim();
                    outstandingDataGridView["미체결_종목코드", i].Value = (item.stk_cd ?? "").Trim();
                    outstandingDataGridView["미체결_종목명", i].Value = (item.stk_nm ?? "").Trim();
                    outstandingDataGridView["미체결_주문수량", i].Value = string.Format("{0:N0}", KV.I(item.ord_qty));
                    outstandingDataGridView["미체결_주문가격", i].Value = FmtPrice(KV.M(item.ord_pric));

                    outstandingDataGridView["미체결_미체결수량", i].Value = string.Format("{0:N0}", KV.I(item.oso_qty));
                    outstandingDataGridView["미체결_주문구분", i].Value = (item.io_tp_nm ?? "").Trim();
                    outstandingDataGridView["미체결_시간", i].Value = (item.tm ?? "").Trim();
                    // An empty current price gives a blank cell instead of a formatted zero.
                    outstandingDataGridView["미체결_현재가", i].Value = string.IsNullOrEmpty(item.cur_prc) ? "" : FmtPrice(KV.M(item.cur_prc));

                    outstandingDataGridView["미체결_주문취소", i].Value = "주문취소";
                }
            }
        }

        /// <summary>
        /// Refills today's realized-profit grid. A null response returns before the grid is
        /// cleared, so the old rows remain.
        /// </summary>
        private async Task requestDayProfit()
        {
            if (!Common.isLogin) return;
            if (string.IsNullOrEmpty(accountLabel.Text)) return;

            string accNo = accountLabel.Text;
            DailyPnlResponse d = await openApi.Rest.GetTodayRealizedProfit(accNo);
            if (d == null) return;

            List<DailyPnlItem> lst = d.tdy_rlzt_pl_dtl ?? new List<DailyPnlItem>();
            dayDataGridView.Rows.Clear();

            string dailyRealProfit = d.tdy_rlzt_pl;
            // The summary label changes only when the total is present; otherwise it keeps its
            // previous value even though the rows below are replaced.
            if (!string.IsNullOrEmpty(dailyRealProfit))
            {
                amountLabel6.Text = FmtAmt(ToDec(dailyRealProfit));
            }

            for (int i = 0; i < lst.Count; i++)
            {
                DailyPnlItem it = lst[i];

                decimal profitAmount = KV.M(it.tdy_sel_pl);

                // As with the unfilled orders, the grid starts empty and gets one row per item, so
                // i addresses the row just added.
                dayDataGridView.Rows.Add();
                dayDataGridView["당일_종목명", i].Value = (it.stk_nm ?? "").Trim();
                dayDataGridView["당일_체결량", i].Value = string.Format("{0:N0}", KV.D(it.cntr_qty));
                dayDataGridView["당일_매입단가", i].Value = FmtPrice(KV.M(it.buy_uv));
                dayDataGridView["당일_체결가", i].Value = FmtPrice(KV.M(it.cntr_pric));
                dayDataGridView["당일_당일매도손익", i].Value = FmtAmt(profitAmount);
                dayDataGridView["당일_손익율", i].Value = (it.pl_rt ?? "").Trim();
                dayDataGridView["당일_종목코드", i].Value = (it.stk_cd ?? "").Trim();

                if (profitAmount > 0)
                    dayDataGridView["당일_당일매도손익", i].Style.ForeColor = Color.Red;
                else if (profitAmount < 0)
                    dayDataGridView["당일_당일매도손익", i].Style.ForeColor = Color.Blue;
            }
        }



        /// <summary>
        /// Rebuilds the current account's order entries from the holdings grid and writes the whole
        /// list to the order file. Entries for other accounts are kept unchanged. Most columns are
        /// read with ToString and no null check, so every row must have those cells filled, as
        /// requestAccount does.
        /// </summary>
        private void saveOrder()
        {
            Console.WriteLine("[saveOrder][START]");

            string acct = accountLabel.Text;

            // The list is walked backwards so that RemoveAt does not shift entries that are still
            // to be checked.
            for (int i = Common.orderList.Count - 1; i >= 0; i--)
            {
                OrderModel item = Common.orderList[i];

                if (acct.Equals(item.계좌))
                {
                    Common.orderList.RemoveAt(i);
                }
            }

            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                string purchaseType = stockDataGridView["잔고_구분", i].Value.ToString();
                string stockNum = stockDataGridView["잔고_종목코드", i].Value.ToString();
                string divideBuyCount = stockDataGridView["잔고_분할매수횟수", i].Value.ToString();
                string takeProfitValue = stockDataGridView["잔고_목표수익율", i].Value.ToString();
                string stopLimitValue = stockDataGridView["잔고_스탑기준율", i].Value.ToString();
                string possibleCount = stockDataGridView["잔고_보유수량", i].Value?.ToString() ?? "";
                string delaySellTime = stockDataGridView["잔고_매도보류", i].Value?.ToString() ?? "";
                string timeSellTime = stockDataGridView["잔고_강제청산", i].Value?.ToString() ?? "";
                bool sellExcluded = Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value);
                string divideBuyCountProfit = stockDataGridView["잔고_분할매수횟수이익", i].Value.ToString();

                if (!string.IsNullOrEmpty(possibleCount))
                {
                    // The held quantity is shown in N0 format, so its thousands separators are
                    // stripped before it is stored: "1,200" becomes "1200".
                    possibleCount = possibleCount.Replace(",", "");
                }

                string buyConditionCount = stockDataGridView["잔고_조건식매수횟수", i].Value.ToString();
                string divideBuyCountLoss = stockDataGridView["잔고_분할매도횟수손실", i].Value.ToString();
                string divideSellCount = stockDataGridView["잔고_분할매도횟수", i].Value.ToString();
                string takeProfitValueLoss = stockDataGridView["잔고_목표수익율손실", i].Value.ToString();
                string stopLimitValueLoss = stockDataGridView["잔고_스탑기준율손실", i].Value.ToString();
                bool buyExcluded = Convert.ToBoolean(stockDataGridView["잔고_매수제외", i].Value);
                string tradingview_buy_count = stockDataGridView["잔고_트레이딩뷰매수횟수", i].Value?.ToString() ?? "";
                if (string.IsNullOrEmpty(tradingview_buy_count)) tradingview_buy_count = "0";

                OrderModel model = new OrderModel(
                    acct,
                    purchaseType,
                    stockNum,
                    divideBuyCount,
                    takeProfitValue,
                    stopLimitValue,
                    possibleCount,
                    delaySellTime,
                    timeSellTime,
                    sellExcluded,
                    divideBuyCountProfit,
                    buyConditionCount,
                    divideBuyCountLoss,
                    divideSellCount,
                    takeProfitValueLoss,
                    stopLimitValueLoss,
                    buyExcluded,
                    tradingview_buy_count
                );

                Common.orderList.Add(model);
            }

            // The entire list is serialised, including other accounts' entries, so one file holds
            // the settings for every account.
            string json = JsonConvert.SerializeObject(Common.orderList);

            CommonFunction.WriteFile(Constants.ORDER_FILE_PATH, json);
        }

        /// <summary>
        /// Replaces Common.orderList with the contents of the order file. An empty or missing file
        /// returns before the list is cleared, so the current entries stay.
        /// </summary>
        private void loadOrder()
        {
            string json = CommonFunction.ReadFile(Constants.ORDER_FILE_PATH);

            if (string.IsNullOrEmpty(json))
            {
                return;
            }

            Common.orderList.Clear();

            OrderModel[] items = JsonConvert.DeserializeObject<OrderModel[]>(json);

            // Both deadlines are reset to "-" instead of being restored. Because they are no
            // longer empty, requestAccount does not compute new deadlines for these stocks.
            foreach (OrderModel item in items)
            {
                item.매도보류 = "-";
                item.강제청산 = "-";
            }

            Common.orderList.AddRange(items);
        }

        /// <summary>
        /// Order entries are not written here; saveOrder writes them at the end of each balance
        /// refresh.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            saveConfig();
        }
    }
}
