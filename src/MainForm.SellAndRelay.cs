/*
 * Handles the trading form's buttons, checkboxes and tabs, and carries out sell orders, the day's
 * profit and loss liquidation, Telegram notices and the Mango websocket link. The sell paths
 * (sellStock, allSellStock, halfSellStock) read the balance grid and the sell price option and
 * send orders through openApi. On success they lower the grid's available quantity and log the
 * order with insertAutoDataGridView. daySellStop rebuilds the profit labels from the balance grid
 * and, while isTrading is set, calls allSellStock once when the day's total crosses a threshold,
 * guarded by isProfitSell. connectMango takes a per-key named mutex before starting the websocket
 * client, and Ws_OnMessageTradingView handles the server's control messages and passes ticker
 * signals to processTradingViewSignal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Management; //WMI 추가
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void stockDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void buyResetButton_Click(object sender, EventArgs e)
        {
            // Empties both in-memory item lists (buyItemList and tvBuyItemList) along with the
            // four grids that show them, so nothing from earlier condition or TradingView entries
            // is left in memory or on screen.
            buyItemList.Clear();
            conditionItemDataGridView.Rows.Clear();
            conditionISellDataGridView.Rows.Clear();
            tvBuyItemList.Clear();
            tradingViewGridView.Rows.Clear();
            autoDataGridView.Rows.Clear();

            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "자동매수/매도 한 종목이 리셋 되었습니다.");
            CommonFunction.WriteMessage(messagTextBox, "매수조건식 목록과 매도조건식 목록과 트레이딩뷰 목록과 자동매매 내역이 리셋 되었습니다.");
            CommonFunction.WriteMessage(messagTextBox, "이제부터 종목 편입시 재매수 됩니다.");

        }

        private void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The first CheckedChanged after startup is swallowed without logging or saving; every
            // later change, checked or unchecked, reaches saveConfig, and only checking it writes
            // the log lines.
            if (isFirstAuto)
            {
                isFirstAuto = false;
                return;
            }

            if (autoStartCheckBox.Checked)
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "자동시작 설정이 완료 되었습니다.");
                CommonFunction.WriteMessage(messagTextBox, "시스템 시작시 자동으로 매매를 시작합니다.");
            }

            saveConfig();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Console.WriteLine("윈도우 닫아요:");
            // Clearing messageLoop here makes a later exit go through the Environment.Exit branch
            // of exitButton_Click.
            messageLoop = false;
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            Console.WriteLine("인덱스 클릭:" + e.TabPageIndex.ToString());

            // Each selection of the first three tabs sends a fresh request (account, outstanding
            // orders, day profit), so switching tabs refreshes that tab's data; other tab indexes
            // request nothing.
            if (e.TabPageIndex == 0)
            {
                requestAccount();
            }
            if (e.TabPageIndex == 1)
            {
                requestOutstandingOrders();
            }
            if (e.TabPageIndex == 2)
            {
                requestDayProfit();
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            using (new CenterWinDialog(this))
            {
                if (MessageBox.Show("자동매매 프로그램을 종료하시겠습니까?", "프로그램 종료", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Console.WriteLine("종료버튼클릭:");
                    // Sent before the window closes and the program ends.
                    sendTelegramMessage("자동매매 프로그램이 종료되었습니다.");

                    // Application.Exit is used while the program's message loop runs, and
                    // Environment.Exit only when there is none to close.
                    if (messageLoop)
                    {
                        // Closed first: Mono's Application.Exit closes the form without FormClosed.
                        Close();
                        Application.Exit();
                    }
                    else
                    {
                        Environment.Exit(1);
                    }
                }
            }
        }

        private void buyTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (buyTimeCheckBox.Checked)
            {
                // Checking sets the two pickers to fixed times, 17:00 and 09:00, and locks them;
                // unchecking only unlocks them and keeps whatever values they hold.
                buyTimePicker1.Value = new DateTime(2010, 01, 01, 17, 00, 00);
                buyTimePicker2.Value = new DateTime(2010, 01, 01, 09, 00, 00);
                buyTimePicker1.Enabled = false;
                buyTimePicker2.Enabled = false;
                return;
            }
            buyTimePicker1.Enabled = true;
            buyTimePicker2.Enabled = true;
        }

        private void divideCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both this handler and waterCheckBox_CheckedChanged only redraw through
            // setAllDisplay; neither saves the setting here.
            setAllDisplay();
        }


        /// <summary>
        /// Sends one sell order for a single stock and, when it is accepted, subtracts the quantity
        /// from that stock's available count in the balance grid. A quantity of zero or less sends
        /// nothing and logs nothing.
        /// </summary>
        private void sellStock(String stockCode, decimal nowPrice, int nQty, String sellType)
        {

            String stockName = openApi.GetMasterCodeName(stockCode);

            String accountNumber = accountLabel.Text;

            decimal dealPrice = nowPrice;
            // The price type is the first two characters of the sell option combo box text, so
            // every entry in that list must start with a two-character code.
            string hoga = optionSellComboBox.Text.Substring(0, 2);

            if (nQty > 0)
            {
                // With code "03" the order goes out with price 0; with "00" the price comes from
                // getLimitOrderPrice, moved by the number of steps in sellHogaNumericUpDown; any
                // other code keeps the current price passed in.
                if ("03".Equals(hoga))
                {
                    dealPrice = 0;
                }
                else if ("00".Equals(hoga))
                {
                    dealPrice = getLimitOrderPrice(stockCode, dealPrice, (int)sellHogaNumericUpDown.Value);
                }

                // A return of 0 counts as accepted; any other value is written to the log with the
                // stock code and name.
                int nRet = openApi.SendOrder("매도주문", accountNumber, 2, stockCode, nQty, dealPrice, hoga, "");

                if (nRet == 0)
                {
                    // Only the first grid row whose code matches is changed; e.g. 120 available
                    // and 50 ordered leaves "70" shown with thousands separators.
                    for (int i = 0; i < stockDataGridView.RowCount; i++)
                    {
                        if (stockDataGridView["잔고_종목코드", i].Value.ToString().Equals(stockCode))
                        {
                            int total = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                            stockDataGridView["잔고_가능수량", i].Value = String.Format("{0:N0}", total - nQty);
                            break;
                        }
                    }

                    insertAutoDataGridView("매도주문(" + sellType + ")", stockCode, stockName, dealPrice, nQty);

                }
                else
                {
                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + stockCode + "][" + stockName + "][" + nRet + "]");
                }


            }
        }

        /// <summary>
        /// Posts a message through the Telegram Bot API sendMessage method. The method is async
        /// void, so callers do not wait and two calls made one after the other run independently;
        /// any error is only logged to the message box.
        /// </summary>
        private async void sendTelegramMessage(string message)
        {
            try
            {
                // Every message is prefixed with the local time in yyyy-MM-dd HH:mm:ss form on its
                // own line.
                message = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]\n" + message;
                // Nothing is sent unless the Telegram box is checked and both the token and the
                // chat id are non-empty.
                if (telegramCheckBox.Checked && !String.IsNullOrEmpty(_tokenValue) && !String.IsNullOrEmpty(_chatIdValue))
                {
                    // 메시지 보낼 기본정보를 입력한다
                    var content = new FormUrlEncodedContent(new[] {
                        new KeyValuePair<string, string>("chat_id", _chatIdValue),   // 발송 대상의 ID
                        new KeyValuePair<string, string>("text", message)      // 메시지 내용
                    });

                    string urlString = Constants.TELEGRAM_URL + _tokenValue + "/sendMessage";

                    // 이제 입력된 정보를 이용해 텔레그램으로 POST 요청을 전송한다
                    using (HttpClient client = new HttpClient())
                    {
                        // A server that does not answer within 5 seconds makes PostAsync throw,
                        // which the outer catch logs.
                        client.Timeout = TimeSpan.FromSeconds(5); // 5초의 타임아웃을 설정 한다.

                        using (HttpResponseMessage response = await client.PostAsync(urlString, content))
                        {
                            // API 서버로 부터의 응답을 읽기를 기다린다
                            using (HttpContent resContent = response.Content)
                            {
                                try
                                {
                                    SystemInfo systemInfo = new SystemInfo(await resContent.ReadAsStringAsync());
                                    // The reply is parsed into SystemInfo and its ok value
                                    // compared to the string "True"; any other value is logged as
                                    // a failed send.
                                    if (!"True".Equals(systemInfo.ok))
                                    {
                                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                        CommonFunction.WriteMessage(messagTextBox, "텔레그램 메시지 전송에 실패하였습니다.");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Parse errors on the reply are caught here with a separator
                                    // line, while connection and timeout errors fall through to
                                    // the outer catch, which logs without one.
                                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                    CommonFunction.WriteMessage(messagTextBox, string.Format("텔레그램 전송중 오류가 발생하였습니다.\r\n[{0}]", ex.Message));
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CommonFunction.WriteMessage(messagTextBox, string.Format("텔레그램 전송중 오류가 발생하였습니다.\r\n[{0}]", ex.Message));
            }

        }

        private void waterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            setAllDisplay();
        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void useOnecAmoutCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When one common amount is used, all seven per-condition buy amount fields are
            // locked; unchecking unlocks all seven again.
            if (useOnecAmoutCheckBox.Checked)
            {
                buyCondAmountNumericUpDown.Enabled = false;
                buyCondAmountNumericUpDown2.Enabled = false;
                buyCondAmountNumericUpDown3.Enabled = false;
                buyCondAmountNumericUpDown4.Enabled = false;
                buyCondAmountNumericUpDown5.Enabled = false;
                buyCondAmountNumericUpDown6.Enabled = false;
                buyCondAmountNumericUpDown7.Enabled = false;
                return;
            }
            buyCondAmountNumericUpDown.Enabled = true;
            buyCondAmountNumericUpDown2.Enabled = true;
            buyCondAmountNumericUpDown3.Enabled = true;
            buyCondAmountNumericUpDown4.Enabled = true;
            buyCondAmountNumericUpDown5.Enabled = true;
            buyCondAmountNumericUpDown6.Enabled = true;
            buyCondAmountNumericUpDown7.Enabled = true;
        }

        private void sellRateAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The single sell rate setting locks the three per-condition sell rate fields in the
            // same way.
            if (sellRateAllCheckBox.Checked)
            {
                sellCondRateNumericUpDown.Enabled = false;
                sellCondRateNumericUpDown2.Enabled = false;
                sellCondRateNumericUpDown3.Enabled = false;
                return;
            }
            sellCondRateNumericUpDown.Enabled = true;
            sellCondRateNumericUpDown2.Enabled = true;
            sellCondRateNumericUpDown3.Enabled = true;

        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            // 도움말 호출

            int posX = this.Location.X;
            int posY = this.Location.Y;
            int width = this.Size.Width;
            int height = this.Size.Height;

            helpForm = new HelpForm();
            helpForm.StartPosition = FormStartPosition.Manual;
            int formWidth = helpForm.Size.Width;
            int formHeight = helpForm.Size.Height;
            // Centers the help window over this form: e.g. form at x=100 with width 1000 and help
            // width 400 gives x = 100 + 500 − 200 = 400. Each click creates a new HelpForm and
            // stores it in helpForm.
            helpForm.Location = new System.Drawing.Point(posX + width / 2 - formWidth / 2, posY + height / 2 - formHeight / 2);

            helpForm.Show();
        }

        private void MangoScheduleMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("MangoScheduleGlobal");
                // A running copy is killed with taskkill /F and given one second to exit before a
                // new copy is started from the program directory.
                if (processes.Length != 0)
                {
                    System.Diagnostics.Process.Start("taskkill", "/F /IM " + SolriRa.Constants.MANGO_SCHEDULE_PROGRAM_NAME);
                    System.Threading.Thread.Sleep(1000);
                }
                System.Diagnostics.Process.Start(m_programDirectory?.ToString() + "\\" + SolriRa.Constants.MANGO_SCHEDULE_PROGRAM_NAME);
            }
            catch (Exception caught)
            {
                using (new CenterWinDialog(this))
                {
                    // Any failure, in the kill or the start, ends here with an error dialog
                    // showing the exception text.
                    MessageBox.Show("망고스케줄 프로그램을 시작 하실 수 없습니다." + "\n" + caught.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sells every balance row not marked as excluded, then for sell types other than "전체종목매도"
        /// cancels outstanding buy orders. "전체종목매도" may sell only a share of each holding set by
        /// allSellNumericUpDown; other types sell the full available quantity.
        /// </summary>
        private void allSellStock(String sellType)
        {

            int delayCount = 0;

            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                String accountNumber = accountLabel.Text;
                String stockCode = stockDataGridView["잔고_종목코드", i].Value.ToString();
                String stockName = stockDataGridView["잔고_종목명", i].Value.ToString();
                int nQty = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                decimal nowPrice = ToDec(stockDataGridView["잔고_현재가", i].Value);
                string hoga = optionSellComboBox.Text.Substring(0, 2);

                // Rows with the sell-exclude box checked are skipped entirely, so they neither
                // send an order nor count toward the pauses.
                if (!Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value))
                {
                    if ("전체종목매도".Equals(sellType))
                    {
                        double sellRate = (double)allSellNumericUpDown.Value;

                        if (sellRate != 100)
                        {
                            // The share is truncated toward zero: 37 available at 30% gives 37 ×
                            // 0.3 = 11.1, so 11 are sold and 26 stay available.
                            nQty = (int)(ToDouble(stockDataGridView["잔고_가능수량", i].Value) * (sellRate * 0.01));
                        }

                    }

                    if ("03".Equals(hoga))
                    {
                        nowPrice = 0;
                    }
                    else if ("00".Equals(hoga))
                    {
                        nowPrice = getLimitOrderPrice(stockCode, nowPrice, (int)sellHogaNumericUpDown.Value);
                    }

                    // Orders are paced: one second after each order, plus an extra 1.2 seconds
                    // before the 6th, 11th, 16th order and so on (delayCount 5, 10, 15).
                    if (delayCount % 5 == 0 && delayCount != 0)
                    {
                        Thread.Sleep(1200);
                    }

                    int nRet = openApi.SendOrder("매도주문", accountNumber, 2, stockCode, nQty, nowPrice, hoga, "");
                    delayCount++;
                    if (nRet == 0)
                    {
                        // Only the quantity ordered leaves the available count; a partial rate
                        // leaves the rest.
                        stockDataGridView["잔고_가능수량", i].Value = String.Format("{0:N0}", ToInt(stockDataGridView["잔고_가능수량", i].Value) - nQty);
                        insertAutoDataGridView("매도주문(" + sellType + ")", stockCode, stockName, nowPrice, nQty);
                    }
                    else
                    {
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다.");
                        CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + stockCode + "][" + stockName + "][" + nRet + "]");
                    }

                    Thread.Sleep(1000);
                }

            }

            // The cancel pass runs for the liquidation sell types, after every holding has been
            // sent a sell order.
            if (!"전체종목매도".Equals(sellType))
            {
                //미체결 매수까지 취소하는 조건중지
                if (daySellStopCheckBox.Checked)
                {
                    // When daySellStopCheckBox is checked, stopCondition runs before the cancels.
                    stopCondition();
                }

                //매수 미체결 내용은 모두 취소 하기
                for (int i = 0; i < outstandingDataGridView.RowCount; i++)
                {
                    // Only rows whose order type text contains "매수" are cancelled; sell orders
                    // left outstanding are not touched.
                    if (outstandingDataGridView["미체결_주문구분", i].Value.ToString().Contains("매수"))
                    {
                        String accountNumber = accountLabel.Text;
                        String stockCode = outstandingDataGridView["미체결_종목코드", i].Value.ToString();
                        String stockName = outstandingDataGridView["미체결_종목명", i].Value.ToString();
                        String qty = outstandingDataGridView["미체결_미체결수량", i].Value.ToString().Replace(",", "");
                        String orderPrice = outstandingDataGridView["미체결_주문가격", i].Value.ToString().Replace(",", "");
                        String orderNumber = outstandingDataGridView["미체결_주문번호", i].Value.ToString();

                        // The cancel is sent as order type 3 with the original order number and
                        // zero quantity and price; the logged row uses the grid's outstanding
                        // quantity and order price with commas removed.
                        int nRet = openApi.SendOrder("주식주문", accountNumber, 3, stockCode, 0, 0, "00", orderNumber);

                        if (nRet == 0)
                        {
                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 성공하였습니다...");
                            CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + stockCode + "][" + stockName + "]");
                            insertAutoDataGridView("매수취소", stockCode, stockName, ToDec(orderPrice), ToInt(qty));
                        }
                        else
                        {
                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 실패하였습니다...");
                            CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + stockCode + "][" + stockName + "]");
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Sells half of each non-excluded holding, using the same price rules and pacing as
        /// allSellStock but without the cancel pass.
        /// </summary>
        private void halfSellStock(String sellType)
        {
            int delayCount = 0;
            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                String accountNumber = accountLabel.Text;
                String stockCode = stockDataGridView["잔고_종목코드", i].Value.ToString();
                String stockName = stockDataGridView["잔고_종목명", i].Value.ToString();
                int total = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                decimal nowPrice = ToDec(stockDataGridView["잔고_현재가", i].Value);
                // Integer division rounds down: 7 available sends 3 and leaves 4 shown as
                // available.
                int nQty = total / 2;
                decimal dealPrice = nowPrice;
                string hoga = optionSellComboBox.Text.Substring(0, 2);

                if (!Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value))
                {
                    if ("03".Equals(hoga))
                    {
                        dealPrice = 0;
                    }
                    else if ("00".Equals(hoga))
                    {
                        dealPrice = getLimitOrderPrice(stockCode, dealPrice, (int)sellHogaNumericUpDown.Value);
                    }

                    if (delayCount % 5 == 0 && delayCount != 0)
                    {
                        Thread.Sleep(1200);
                    }

                    int nRet = openApi.SendOrder("매도주문", accountNumber, 2, stockCode, nQty, dealPrice, hoga, "");
                    delayCount++;

                    if (nRet == 0)
                    {
                        stockDataGridView["잔고_가능수량", i].Value = string.Format("{0:N0}", total - nQty);
                        insertAutoDataGridView("매도주문(" + sellType + ")", stockCode, stockName, dealPrice, nQty);
                    }
                    else
                    {
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다.");
                        CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + stockCode + "][" + stockName + "][" + nRet + "]");
                    }

                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Recomputes the unrealized total, the estimated asset labels, the profit rate and the
        /// day's combined total, then checks the profit and loss liquidation limits against that
        /// combined total.
        /// </summary>
        private void daySellStop()
        {
            /* 손익금액 합계금액 계산 (항상 재계산 → 장중 amountLabel3가 아닌 stockDataGridView 원본 사용) */
            decimal total = 0;
            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                // The sum is taken from every row of the balance grid on each call, so rows
                // removed after a sale drop out of the total at once.
                total += ToDec(stockDataGridView["잔고_평가손익", i].Value);
            }

            amountLabel3.Text = FmtAmt(total);

            /* est_asset baseline 기준 갱신 (매도 체결 즉시 반영, 피드 수신 불필요) */
            if (hasAssetBase)
            {
                // Only the change since the stored baseline is applied: basePlSum 100 and a new
                // total of 130 add 30 to both baseTotEvlt and baseEstAsset.
                decimal plDelta = total - basePlSum;
                amountLabel2.Text = FmtAmt(baseTotEvlt + plDelta);
                amountLabel4.Text = FmtAmt(baseEstAsset + plDelta);
            }

            /*수익률 레이블에 당일 손익 퍼센트 계산*/
            decimal total_buy_amt = ToDec(amountLabel1.Text);
            double total_profit_rate;
            // With a buy amount of zero or below, the rate label and its color and the unrealized
            // label's color are left as they were, which also avoids dividing by zero.
            if (total_buy_amt > 0)
            {
                // e.g. a total of 50 on a buy amount of 2,000 gives 50 / 2000 × 100 = 2.50 on the
                // label.
                total_profit_rate = (double)total / (double)total_buy_amt * 100;
        amountLabel5.Text = string.Format("{0:F2}", total_profit_rate);//수익률
                if (total_profit_rate >= 0)
                {
                    amountLabel5.ForeColor = Color.Red;
                }
                else
                {
                    amountLabel5.ForeColor = Color.Blue;
                }
                if (total >= 0)
                {
                    amountLabel3.ForeColor = Color.Red;
                }
                else
                {
                    amountLabel3.ForeColor = Color.Blue;
                }
            }

            decimal dayRealizedProfit = ToDec(amountLabel6.Text);
            // The combined total adds the realized profit already shown in amountLabel6 to the
            // unrealized sum, and it is this value that the limits below compare against.
            decimal totalDecimal = total + dayRealizedProfit;

            totalAmountLabel.Text = FmtAmt(totalDecimal);//합계

            if (dayRealizedProfit >= 0)
            {
                amountLabel6.ForeColor = Color.Red;
            }
            else
            {
                amountLabel6.ForeColor = Color.Blue;
            }

            if (totalDecimal >= 0)
            {
                totalAmountLabel.ForeColor = Color.Red;
            }
            else
            {
                totalAmountLabel.ForeColor = Color.Blue;
            }

            // Liquidation only happens while trading, needs a non-empty balance grid and needs
            // isProfitSell still set; the first trigger clears isProfitSell, so within one call a
            // profit sell also skips the loss check, and later calls sell nothing until
            // isProfitSell is set again.
            if (isTrading)
            {
                //당일이익청산
                if (profitSellCheckBox.Checked && isProfitSell)
                {
                    if (stockDataGridView.Rows.Count == 0)
                    {
                        // 종목이 없으면 실행 안함
                    }
                    else if (profitSellnumericUpDown.Value <= totalDecimal)
                    {
                        // 프로세스 한번만 실행되게.
                        isProfitSell = false;
                        // Triggers when the combined total reaches the limit: a limit of 500 with
                        // a total of 520 sells everything.
                        allSellStock("당일이익청산");
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "당일이익청산(USD) 프로세스가 실행 되었습니다.");
                        CommonFunction.WriteMessage(messagTextBox, "전체종목을 매도합니다.");
                        sendTelegramMessage("당일이익청산(USD) 프로세스가 실행 되었습니다.");
                        sendTelegramMessage("전체종목을 매도합니다.");
                    }
                }

                //당일손실청산
                if (lossSellCheckBox.Checked && isProfitSell)
                {
                    if (stockDataGridView.Rows.Count == 0)
                    {
                        // 종목이 없으면 실행 안함
                    }
                    else if (lossSellnumericUpDown.Value >= totalDecimal)
                    {
                        // 프로세스 한번만 실행되게.
                        isProfitSell = false;
                        // The loss limit is compared the other way round: a limit of −300 with a
                        // total of −350 gives −300 ≥ −350, so everything is sold.
                        allSellStock("당일손실청산");
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "당일손실청산(USD) 프로세스가 실행 되었습니다.");
                        CommonFunction.WriteMessage(messagTextBox, "전체종목을 매도합니다.");
                        sendTelegramMessage("당일손실청산(USD) 프로세스가 되었습니다.");
                        sendTelegramMessage("전체종목을 매도합니다.");
                    }
                }
            }
        }

        /// <summary>
        /// Without a saved key it moves to the key registration tab and stops; otherwise the key,
        /// the program id and the version string are sent through requestGetApproveKeyValid, which
        /// handles the reply.
        /// </summary>
        public void successVersionCheck()
        {
            string approveKey = _approveKeyValue;

            if (String.IsNullOrWhiteSpace(approveKey))
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "먼저 인증키 등록을 하시기 바랍니다.");
                tabControl3.SelectedTab = 인증키등록;
                // The dialog is posted with BeginInvoke, so this method returns before the user
                // closes it.
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(this, "먼저 인증키 등록을 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));
                return;
            }

            var content = new FormUrlEncodedContent(new[] {
                new KeyValuePair<string, string>("approveKey", approveKey),   // 인증키
                new KeyValuePair<string, string>("programId", Constants.PROGRAM_ID),   // 프로그램 아이디
                new KeyValuePair<string, string>("appVersion", "1.0.3")      // 프로그램 버전
            });

            requestGetApproveKeyValid(content);

        }

        /// <summary>
        /// Locks login, request and start until a key is registered.
        /// </summary>
        public void cancelUserComplete()
        {
            loginButton.Enabled = false;
            requestButton.Enabled = false;
            startButton.Enabled = false;


            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "먼저 인증키 등록을 하시기 바랍니다.");

        }

        #region 망고트레이딩 신호 처리 기능
        private void updateMangoStatus(string state)
        {
            // UI 스레드에서 실행
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the update, so the label and
                // _mangoState are current when the call returns.
                this.Invoke(new Action<string>(updateMangoStatus), state);
                return;
            }

            // The state is stored even when it matches none of the cases below; in that case the
            // label keeps its previous image and text.
            _mangoState = state; // 상태 저장

            switch (state)
            {
                case "connecting":
                    mangoStatusLabel.Image = _imgYellow;   // 연결 시도중 (노란색)
                    mangoStatusLabel.Text = "망고 연결중...";
                    break;
                case "connected":
                    mangoStatusLabel.Image = _imgBlue;   // 연결 완료 (파란색)
                    mangoStatusLabel.Text = "망고 연결됨";
                    break;
                case "disconnected":
                    mangoStatusLabel.Image = _imgGray;   // 정상 종료 (회색)
                    mangoStatusLabel.Text = "망고 미연결";
                    break;
                case "force_disconnect":
                    mangoStatusLabel.Image = _imgRed;    // 강제 종료됨 (빨간색)
                    mangoStatusLabel.Text = "망고 강제종료";
                    break;
                case "invalid":
                    mangoStatusLabel.Image = _imgRed;    // 무효화 경고 (해당 인증키 문제 있음)
                    mangoStatusLabel.Text = "망고 인증실패";
                    break;
            }
        }

        private async void connectMango()
        {
            Console.WriteLine("connectMango==========");
            // The member's key is preferred; the saved key is used only when that one is blank.
            string approveKey = USER_MEMBER.approveKey;
            if (String.IsNullOrWhiteSpace(approveKey))
            {
                approveKey = _approveKeyValue;
            }

            if (String.IsNullOrWhiteSpace(approveKey))
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "망고트레이딩 키값이 확인되지 않아 망고트레이딩 서버 접속을 할 수 없습니다.");
                return;
            }

            // Any mutex from an earlier connect in this process is released first, so connecting
            // again with the same key finds the name free instead of reporting a duplicate.
            _authKeyMutex?.Dispose();
            _authKeyMutex = null;

            bool createNew;
            // The mutex name holds the key and uses the Global prefix, so two processes on the
            // same machine, even in different sessions, cannot both connect with one key.
            var key = new Mutex(true, $"Global\\ValraNexCond_Key_{approveKey}", out createNew);

            // When the name already exists the handle is dropped and nothing connects; only a
            // newly created mutex is kept in _authKeyMutex.
            if (!createNew)
            {
                key.Dispose();
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show(
                        "이 인증키는 이미 다른 인스턴스에서 사용 중입니다.\n다른 인증키를 사용해 주세요.",
                        "인증키 중복",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                return;
            }

            _authKeyMutex = key;

            // The status shows "connecting" before the client starts; the "connected" state is set
            // later, when CONNECT_SUCCESS arrives.
            if (!mangoClient.IsConnected)
            {
                updateMangoStatus("connecting");
                await mangoClient.StartWebSocketClient(this, approveKey);
            }
        }

        private void disconnectMango()
        {
            Console.WriteLine("disconnectMango==========");
            // Stop and the status change happen only while connected, but the key mutex is
            // released either way, so the key becomes usable again.
            if (mangoClient.IsConnected)
            {
                mangoClient.Stop();
                updateMangoStatus("disconnected");

                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "망고트레이딩 서버와 정상적으로 웹소켓 연결이 종료 되었습니다.");
                CommonFunction.WriteMessage(messagTextBox, "다시 접속하시려면 '자동매매 시작' 버튼을 클릭 하세요.");
            }
            
            _authKeyMutex?.Dispose();
            _authKeyMutex = null;
        }

        public async void Ws_OnMessageTradingView(string requestMsg)
        {
            if (this.InvokeRequired)
            {
                // Calls from the websocket thread are re-posted to the UI thread without waiting
                // and handled there on the second pass.
                this.BeginInvoke(new Action<string>(Ws_OnMessageTradingView), requestMsg);
                return;
            }

            try
            {
                Console.WriteLine("Ws_OnMessageTradingView==========" + requestMsg);

                // A message that is not valid JSON throws here and is only logged by the catch
                // below.
                TradingViewModel tvModel = JsonConvert.DeserializeObject<TradingViewModel>(requestMsg);

                /*이중접속 불가 확인(공통 항목)*/
                if ("DUPLICATE_LOGIN".Equals(tvModel.type))
                {
                    // A duplicate login stops trading and locks both start and stop, so trading
                    // cannot be restarted from this window.
                    isTrading = false;
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "해당인증키는 이미 다른 프로그램에서 접속중입니다.");
                    CommonFunction.WriteMessage(messagTextBox, "1개의 인증키당 1개의 접속만 허용됩니다.");
                    CommonFunction.WriteMessage(messagTextBox, "인증키와 이중접속여부 확인 바랍니다.");
                    stopCondition();
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(this, "해당인증키는 이미 다른 프로그램에서 접속중입니다.\r\n1개의 인증키당 1개의 접속만 허용됩니다.\r\n인증키와 이중접속여부 확인 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                    return;
                }
                /*강제종료 확인(공통 항목)*/
                if ("FORCE_DISCONNECT".Equals(tvModel.type))
                {
                    // Forced close and invalid key only set the status, log and stop conditions;
                    // unlike a duplicate login they leave the buttons enabled.
                    updateMangoStatus("force_disconnect");

                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "망고트레이딩 웹소켓이 강제 종료되었습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "인증키를 확인해 주세요.");
                    stopCondition();
                    return;
                }
                /*인증키 유효성 확인(공통 항목)*/
                if ("NOT_VALID".Equals(tvModel.type))
                {
                    updateMangoStatus("invalid");

                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "망고트레이딩 인증키가 유효하지 않습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "인증키를 확인해 주세요.");
                    CommonFunction.WriteMessage(messagTextBox, "접속을 종료합니다.");
                    stopCondition();
                    return;
                }
                /*망고 연결 성공(공통 항목)*/
                if ("CONNECT_SUCCESS".Equals(tvModel.type))
                {
                    updateMangoStatus("connected");

                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "망고트레이딩 서버와 정상적으로 웹소켓 연결 되었습니다.");

                    // 망고 연결 성공시 자동 로그인 (Common.openApi 사용)
                    if (!Common.isLogin)
                    {
                        CommonFunction.WriteMessage(messagTextBox, "키움증권 로그인을 시도합니다.");
                        // Login happens only on the first successful connection when not yet
                        // logged in; the login button is locked after the awaited connect returns,
                        // and auto start begins trading only when auto start is checked and
                        // trading is not already running.
                        await Common.openApi.CommConnectAsync(_apiKeyValue.Trim(), _secretKeyValue.Trim());
                        loginButton.Enabled = false;
                        updateConnectionStatus();

                        // 자동시작 체크되면 매매 시작
                        if (autoStartCheckBox.Checked && !isTrading)
                        {
                            startCondition();
                        }
                    }
                    CommonFunction.WriteMessage(messagTextBox, "트레이딩뷰 웹훅 수신 대기중입니다.");
                    return;
                }
                // Any message that is not one of the four control types and has no ticker is
                // dropped without logging.
                if (String.IsNullOrWhiteSpace(tvModel.ticker))
                {
                    // 티커 정보가 없는 경우는 버림
                    return;
                }

                // Ticker messages go on to processTradingViewSignal with both the parsed model and
                // the raw text.
                await processTradingViewSignal(tvModel, requestMsg);

            }
            catch (Exception ex)
            {
                // Errors from the signal handler end here as well, written to the console and the
                // message box.
                Console.WriteLine("Ws_OnMessageMango 오류: " + ex.Message);
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]오류가 발생하였습니다.\r\n[{0}]", ex.Message));
            }
        }
        #endregion
    }
}
