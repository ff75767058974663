/*
 * Places buy and sell orders through openApi.SendOrder and keeps the form's grids and logs in step
 * with them. timer1_Tick drives most of it. On each tick it runs daySellStop and, on qualifying
 * tick values, refreshes the account data. It cancels outstanding orders once their wait time has
 * passed, and can re-send them at market through buyStockDirect and sellStockDirect. It also
 * starts a time-triggered sell-off and two time-triggered bulk buys, each through allBuyStock and
 * buyDayStock. Shared state is held in flags such as isRequestAccount, isAllSell, isAllBuy and
 * isAllBuy2, and in buyItemList, which records codes already bought. The grid handlers sort
 * comma-formatted numbers by value, send manual sells and cancels from button columns, and enable
 * or disable settings to match the chosen order types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        // 시장가매수 logic 2
        private async void buyStockDirect(string sRQName, string sAccNo, int nOrderType, string sCode, int nQty, decimal nPrice, string sHogaGb, string sOrgOrderNo, string sName)
        {
            // The tick that calls this method does not await it, so the tick finishes first. The
            // replacement market order leaves about 1.2 seconds after the cancel that the tick has
            // just sent. Because the caller does not await, it never sees this method's outcome or
            // exceptions.
            await Task.Delay(1200);

            // The code treats a SendOrder return of 0 as accepted. The tick passes order type 1,
            // hoga "03", price 0 and an empty original order number, so nPrice logged below is 0
            // on that path.
            if (this.openApi.SendOrder(sRQName, sAccNo, nOrderType, sCode, nQty, nPrice, sHogaGb, sOrgOrderNo) == 0)
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "매수취소(시장가매수) 주문이 성공하였습니다.");
                CommonFunction.WriteMessage(messagTextBox, "[매수취소(시장가매수)][" + sCode + "][" + sName + "]");

                // The entry is written to the auto grid with the price as passed. From the timer
                // path that price is 0, so the amount column shows no money value for these
                // orders.
                insertAutoDataGridView("매수취소(시장가매수)", sCode, sName, nPrice, nQty);
            }
            else
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "매도취소(시장가매수) 주문이 실패하였습니다.");
                CommonFunction.WriteMessage(messagTextBox, "[매수취소(시장가매수)][" + sCode + "][" + sName + "]");

                // When the order is rejected, the code is taken out of buyItemList. allBuyStock
                // skips codes in that list while reBuyCheckBox is checked, so this lets the code
                // be bought again later.
                removeBuyItemList(sCode, sName);
            }
        }      

        //시장가매도 logic 4 
        private async void sellStockDirect(string sRQName, string sAccNo, int nOrderType, string sCode, int nQty, decimal nPrice, string sHogaGb, string sOrgOrderNo, string sName)
        {
            // This uses the same 1.2 second delay as buyStockDirect. The cancel from the tick has
            // already gone out by the time this market sell is sent.
            await Task.Delay(1200);

            // Order type 2 from the tick makes this a market sell of the remaining unfilled
            // quantity. A return of 0 is treated as accepted.
            if (this.openApi.SendOrder(sRQName, sAccNo, nOrderType, sCode, nQty, nPrice, sHogaGb, sOrgOrderNo) == 0)
            {
                //매도시스템의 경우 잔고수량 현재화 구성
                for (int i = 0; i < stockDataGridView.RowCount; i++)
                {
                    // The available quantity is reduced at once, so other sell logic does not try
                    // to sell the same shares before the balance is refreshed. Only the first row
                    // whose code matches is changed, because of the break.
                    String code = stockDataGridView["잔고_종목코드", i].Value.ToString();
                    if (code.Equals(sCode))
                    {
                        // The new value is written back with thousands separators. For example,
                        // 1,500 available minus nQty 300 is written as "1,200". If no row matches,
                        // nothing changes.
                        int qty = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                        stockDataGridView["잔고_가능수량", i].Value = String.Format("{0:N0}", qty - nQty);
                        break;
                    }
                }

                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "매도취소(시장가매도) 주문이 성공하였습니다.");
                CommonFunction.WriteMessage(messagTextBox, "[매도취소(시장가매도)][" + sCode + "][" + sName + "]");

                // The accepted market sell is logged in the auto grid with the passed price, which
                // is 0 from the timer path.
                insertAutoDataGridView("매도취소(시장가매도)", sCode, sName, nPrice, nQty);
            }
            else
            {
                // On rejection the message is only logged. buyItemList and the balance grid are
                // left as they were.
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "매도취소(시장가매도) 주문이 실패하였습니다.");
                CommonFunction.WriteMessage(messagTextBox, "[매도취소(시장가매도)][" + sCode + "][" + sName + "]");
            }
        }  

        // 타이머
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Two formats of the same clock reading: one for the label, and "HHmmss" for the
            // modulo checks below. For example, 09:15:42 becomes 91542, because int.Parse
            // drops the leading zero.
            String clockText = DateTime.Now.ToString("MM-dd(ddd) HH:mm:ss");
            String clockNumber = DateTime.Now.ToString("HHmmss");

            this.timerLabel.Text = clockText;
            // The picker time becomes "HHmm", so 15:20 gives "1520". It is compared as a string
            // with currentFormat, which means a match holds for every tick in that minute. The
            // one-shot flags below stop the action from repeating within it.
            String sellTimeFormat = allSellDateTimePicker.Value.ToString("HH") + allSellDateTimePicker.Value.ToString("mm");
            // This uses the same "HHmm" form for the first bulk-buy time, which is checked against
            // isAllBuy.
            String buyTimeFormat = allBuyDateTimePicker.Value.ToString("HH") + allBuyDateTimePicker.Value.ToString("mm");
            // This uses the same "HHmm" form for the second bulk-buy time, which is checked
            // against isAllBuy2.
            String buyTimeFormat2 = allBuy2DateTimePicker.Value.ToString("HH") + allBuy2DateTimePicker.Value.ToString("mm");

            String currentFormat = DateTime.Now.ToString("HHmm");

            // daySellStop runs on every tick, before the account refresh and before any time-based
            // action.
            daySellStop();

            // This block runs when the HHmmss number is a multiple of 3, for example 91542. The
            // number jumps at each minute boundary, so the spacing is uneven: after 91557 the next
            // multiple is 91602, five seconds later.
            if (int.Parse(clockNumber) % 3 == 0)
            {
                // Both flags are set again on each qualifying tick. The code that reads them is
                // not in this method.
                isAccount = true;
                isAccount2 = true;

                // The three requests go out only while isRequestAccount is true, and the flag is
                // cleared right after them. One qualifying tick therefore sends them once, and
                // another round waits until the flag is set elsewhere.
                if (isRequestAccount)
                {
                    requestAccount();
                    requestOutstandingOrders();
                    requestDayProfit();

                    isRequestAccount = false;
                }
            }

            // All four conditions must hold. isAllSell is cleared before allSellStock runs, so the
            // later ticks in the same matching minute do not start a second sell-off.
            if (allSellCheckBox.Checked && sellTimeFormat.Equals(currentFormat) && isTrading && isAllSell)
            {
                isAllSell = false;
                allSellStock("당일청산");
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "당일청산(시간) 프로세스가 실행 되었습니다.");
                CommonFunction.WriteMessage(messagTextBox, "전체종목을 매도합니다.");
                sendTelegramMessage("당일청산(시간) 프로세스가 되었습니다. ");
                sendTelegramMessage("전체종목을 매도합니다.");
            }

            // This block runs when the HHmmss number is even. A value such as 91542 is both even
            // and a multiple of 3, so on that tick the account refresh and this outstanding-order
            // scan both run.
            if (int.Parse(clockNumber) % 2 == 0)
            {
                for (int i = 0; i < outstandingDataGridView.RowCount; i++)
                {
                    // The time must have at least six digits once colons are removed. "09:15:42"
                    // becomes "091542" and passes, while an empty or short value skips the row.
                    String time = outstandingDataGridView["미체결_시간", i].Value.ToString();
                    if (!string.IsNullOrEmpty(time) && time.Replace(":", "").Length >= 6)
                    {
                        // The wait period is measured from this order time, not from when the row
                        // was added to the grid.
                        DateTime orderDT = ToOrderDateTime(time);
                        String orderType = outstandingDataGridView["미체결_주문구분", i].Value.ToString();
                        String orderPrice = outstandingDataGridView["미체결_주문가격", i].Value.ToString().Replace(",", "");

                        // Rows whose order price parses to 0 are left alone by the auto-cancel.
                        if (ToDec(orderPrice) == 0) { continue; }

                        // The order-type text is tested for the buy word first, then the sell
                        // word. Each side also needs its own cancel checkbox to be checked.
                        if (orderType.Contains("매수")  && buyCancelCheckBox.Checked)
                        {
                            // For example, an order at 09:15:42 with a 30 second wait gives a
                            // target of 09:16:12. The cancel is sent only on a tick after that
                            // moment.
                            DateTime targetDT = orderDT.AddSeconds((Double)buyWaitSecondNumericUpDown.Value);
                            if (DateTime.Now > targetDT)
                            {
                                string accNo = accountLabel.Text;
                                string code = outstandingDataGridView["미체결_종목코드", i].Value.ToString();
                                string name = outstandingDataGridView["미체결_종목명", i].Value.ToString();
                                string qty = outstandingDataGridView["미체결_미체결수량", i].Value.ToString().Replace(",", "");
                                string orderNo = outstandingDataGridView["미체결_주문번호", i].Value.ToString();
                                string hogaType = optionBuyComboBox.Text.Substring(0, 2);

                                // Order type 3, with quantity 0, price 0 and hoga "00", cancels
                                // the buy identified by orderNo.
                                if (this.openApi.SendOrder("주식주문", accNo, 3 , code, 0, 0, "00" , orderNo) == 0)
                                {
                                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                    CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 성공하였습니다...");
                                    CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + code + "][" + name + "]");

                                    // The cancel is logged with the order price from the grid and
                                    // the unfilled quantity.
                                    insertAutoDataGridView("매수취소", code, name, ToDec(orderPrice), ToInt(qty));

                                    // With the direct option checked, the same unfilled quantity
                                    // is bought again at market through buyStockDirect, after its
                                    // delay. Without it, the code is dropped from buyItemList so
                                    // it can be bought again.
                                    if (buyCancelDirectCheckBox.Checked)
                                    {
                                        buyStockDirect("주식주문", accNo, 1, code, ToInt(qty), 0, "03", "", name);
                                    }
                                    else
                                    {
                                        removeBuyItemList(code, name);
                                    }

                                    // The row is removed at once so a later tick does not cancel
                                    // it again. The break is needed because the indices after i
                                    // have shifted, so at most one cancel succeeds per tick. A
                                    // failed cancel does not break, and the scan goes on.
                                    outstandingDataGridView.Rows.RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                    CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 실패하였습니다...");
                                    CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + code + "][" + name + "]");
                                }
                            }
                        }
                        else if (orderType.Contains("매도") && sellCancelCheckBox.Checked)
                        {
                            // The sell side uses its own wait setting,
                            // sellWaitSecondNumericUpDown, counted from the same order time.
                            DateTime targetDT = orderDT.AddSeconds((Double)sellWaitSecondNumericUpDown.Value);
                            if (DateTime.Now > targetDT)
                            {
                                string accNo = accountLabel.Text;
                                string code = outstandingDataGridView["미체결_종목코드", i].Value.ToString();
                                string name = outstandingDataGridView["미체결_종목명", i].Value.ToString();
                                string qty = outstandingDataGridView["미체결_미체결수량", i].Value.ToString().Replace(",", "");
                                string orderNo = outstandingDataGridView["미체결_주문번호", i].Value.ToString();
                                string hogaType = optionBuyComboBox.Text.Substring(0, 2);
                                // Order type 4 cancels the sell identified by orderNo, with
                                // quantity 0 and price 0.
                                if (this.openApi.SendOrder("주식주문", accNo, 4, code, 0, 0, "00", orderNo) == 0)
                                {
                                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                    CommonFunction.WriteMessage(messagTextBox, "매도주문 취소가 성공하였습니다...");
                                    CommonFunction.WriteMessage(messagTextBox, "[매도취소요청][" + code + "][" + name + "]");

                                    insertAutoDataGridView("매도취소", code, name, ToDec(orderPrice), ToInt(qty));

                                    // With the direct option checked, the unfilled quantity is
                                    // sold at market through sellStockDirect, which also lowers
                                    // the balance grid's available quantity. Without it, nothing
                                    // more happens here.
                                    if (sellCancelDirectCheckBox.Checked)
                                    {
                                        sellStockDirect("주식주문", accNo, 2, code, ToInt(qty), 0, "03", "", name);
                                    }

                                    // As on the buy side, removing the row shifts later indices,
                                    // so the scan stops after this one successful cancel.
                                    outstandingDataGridView.Rows.RemoveAt(i);
                                    break;
                                }
                                else
                                {
                                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                    CommonFunction.WriteMessage(messagTextBox, "매도주문 취소가 실패하였습니다.");
                                    CommonFunction.WriteMessage(messagTextBox, "[매도취소요청][" + code + "][" + name + "]");
                                }
                            }
                        }
                    }
                }
            }

            // do BUY  all 
            if(isTrading && autoBuyAllCheckBox.Checked && allBuyCheckBox.Checked && buyTimeFormat.Equals(currentFormat) && isAllBuy)
            {
                // isAllBuy is cleared before the purchase, so the remaining ticks of the matching
                // minute do not buy again.
                isAllBuy = false;
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "[당일매수(종가)가 실행 되었습니다]");
                allBuyStock();
            }

            // do BUY2 all
            if (isTrading && autoBuyAllCheckBox.Checked && allBuy2CheckBox.Checked && buyTimeFormat2.Equals(currentFormat) && isAllBuy2)
            {
                // The second bulk buy has its own flag and time but calls the same allBuyStock
                // with the same filters and amounts.
                isAllBuy2 = false;
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "[당일매수(시초가)가 실행 되었습니다]");
                allBuyStock();
            }
        }

        // 전종목 매수
        private void allBuyStock()
        {
            // rowCount starts at the number of held rows and goes up with each order sent, so held
            // plus newly ordered stays below maxCount. For example, with 8 held and a maximum of
            // 10, two orders are sent.
            var rowCount = stockDataGridView.RowCount;
            var maxCount = (int)totalCountNumericUpDown.Value;
            int count = 0;

            // Rows are read from top to bottom, so when the limit is reached the earlier rows in
            // the condition grid are the ones bought.
            for (int i = 0; i < conditionItemDataGridView.RowCount; i++)
            {
                string code = conditionItemDataGridView["조건종목_종목코드", i].Value.ToString();
                string name = conditionItemDataGridView["조건종목_종목명", i].Value.ToString();
                string type = conditionItemDataGridView["조건종목_구분", i].Value.ToString();
                string conditionName = conditionItemDataGridView["조건종목_조건식", i].Value.ToString();
                
                // Once the limit is reached, every remaining row writes its own over-limit message
                // instead of the loop stopping.
                if (rowCount < maxCount) 
                {
                    Decimal nowPrice = ToDec(conditionItemDataGridView["조건종목_현재가", i].Value);
                    // A price of zero or less skips the row. This also keeps the division by
                    // nowPrice below from dividing by zero.
                    if (nowPrice <= 0) { continue; }

                    // && binds tighter than ||, so each checkbox is paired only with its own type
                    // value.
                    if (allBuyItem1CheckBox.Checked && "포착".Equals(type) || allBuyItem2CheckBox.Checked && "편입".Equals(type) || allBuyItem3CheckBox.Checked && "이탈".Equals(type))
                    {
                        // A code is skipped if it is already held, already has an outstanding
                        // order, or, with reBuyCheckBox checked, appears in buyItemList.
                        bool isBuy = true;
                        for (int j = 0; j < stockDataGridView.RowCount; j++)
                        {
                            String lastCode = stockDataGridView["잔고_종목코드", j].Value.ToString();
                            if (code.Equals(lastCode)) { isBuy = false; break; }
                        }
                        for (int j = 0; j < outstandingDataGridView.RowCount; j++)
                        {
                            String lastCode = outstandingDataGridView["미체결_종목코드", j].Value.ToString();
                            if (code.Equals(lastCode)) { isBuy = false; break; }
                        }

                        if (this.reBuyCheckBox.Checked)
                        {
                            for (int i2 = 0; i2 < buyItemList.Count; i2++)
                            {
                                ItemInfo itemInfo = buyItemList[i2];
                                if (code.Equals(itemInfo.itemCode)) { isBuy = false; break; }
                            }
                        }

                        if (isBuy)
                        {
                            // After every fifth order sent (count 5, 10 and so on), the loop
                            // sleeps 1.2 seconds before the next order. Thread.Sleep blocks the UI
                            // thread, so the form does not respond during the pause.
                            if(count % 5 == 0 && count != 0)
                            {
                                Thread.Sleep(1200);
                            }
                            decimal amount = 0;

                            //일괄설정
                            if (this.useOnecAmoutCheckBox.Checked)
                            {
                                // With the bulk setting checked, every row uses the amount from
                                // onceAmountLabel, whatever its condition.
                                amount = ToDec(onceAmountLabel.Text);
                            }
                            else
                            {
                                // The lookup matches the row's condition name against
                                // Common.conditionObjectList. Find returns the first match or
                                // null.
                                ConditonObject conditionObject = Common.conditionObjectList.Find(
                                            delegate (ConditonObject o)
                                            {
                                                return o.조건식명.Equals(conditionName);
                                            }
                                        );
                                if (conditionObject == null)
                                {
                                    // A condition name that is not in the list falls back to the
                                    // bulk amount.
                                    amount = ToDec(onceAmountLabel.Text);
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox.Text))
                                {
                                    // The seven combo boxes are checked in order, and the first
                                    // whose text equals the name sets the amount. If none matches,
                                    // amount stays 0, so the quantity is 0 and no order is sent
                                    // unless oneBuyCheckBox is checked.
                                    amount = this.buyCondAmountNumericUpDown.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox2.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown2.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox3.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown3.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox4.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown4.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox5.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown5.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox6.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown6.Value;
                                }
                                else if (conditionObject.조건식명.Equals(this.buyConditionComboBox7.Text))
                                {
                                    amount = this.buyCondAmountNumericUpDown7.Value;
                                }
                            }

                            int qty = 0;
                            if (oneBuyCheckBox.Checked)
                            {
                                // One share is bought regardless of the amount worked out above.
                                qty = 1;
                            }
                            else
                            {
                                // The quantity is rounded down. An amount of 1,000,000 at a price
                                // of 73,500 gives 13.6, so 13 shares are ordered.
                                qty = (int)Math.Floor(amount/nowPrice);
                            }

                            // When the amount is less than one share's price, the quantity is 0.
                            // Nothing is sent, and neither counter moves.
                            if (qty > 0)
                            {
                                // buyDayStock returns no result, so count and rowCount go up
                                // whether or not SendOrder accepted the order.
                                buyDayStock(code, nowPrice, qty);
                                count++;
                                rowCount++;
                            }
                        }
                    }
                }
                else 
                {
                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "최대종목수를 초과 하였습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "[당일매수][" + code + "][" + name + "]");
                    continue; 
                }
            }
        }

        // 전종목 매수 (종목별)

        private void buyDayStock(String stockCode, Decimal nowPrice, int nQty)
        {
            // The stock name comes from the API's master code table, not from the condition grid.
            String stockName = openApi.GetMasterCodeName(stockCode);
            String accNo = accountLabel.Text;
            decimal price = nowPrice;

            // The order type is fixed at "03" here, so the branch below sends price 0 as a market
            // order.
            String hogaType = "03";

            if (nQty > 0)
            {
                if ("03".Equals(hogaType))
                {
                    price = 0;
                }
                else if ("00".Equals(hogaType))
                {
                    price = getLimitOrderPrice(stockCode, price, (int)buyHogaNumericUpDown.Value);
                }

                // This is order type 1 with an empty original order number. The code treats a
                // return of 0 as accepted.
                int ret = openApi.SendOrder("주식주문", accNo, 1, stockCode, nQty, price, hogaType, "");

                if (ret == 0)
                {
                    // The log entry uses the price after the reset, which is 0 for a market order.
                    insertAutoDataGridView("당일매수", stockCode, stockName, price, nQty);
                    // DAY_BUY_COUNT goes up only for orders that SendOrder accepted.
                    DAY_BUY_COUNT++;
                    removeBuyItemList(stockCode, stockName);

                    ItemInfo itemInfo = new ItemInfo(stockCode, stockName);
                    // The code is recorded in buyItemList. allBuyStock skips it while
                    // reBuyCheckBox is checked, and buyStockDirect's failure path removes it
                    // again.
                    buyItemList.Add(itemInfo);
                }
                else
                {
                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "[자동주문 매수요청 실패][" + stockCode + "][" + stockName + "][" + ret.ToString()  + "]");
                }
            }
        }
        
        // 화면설정
        private void setAllDisplay()
        {
            //매수시간 설정 세팅
            if (buyTimeCheckBox.Checked)
            {
                // When buyTimeCheckBox is checked, both buy time pickers are locked against
                // editing.
                buyTimePicker1.Enabled = false;
                buyTimePicker2.Enabled = false;
            }
            else
            {
                buyTimePicker1.Enabled = true;
                buyTimePicker2.Enabled = true;
            }

            //매수타입 세팅
            String buyHogaType = optionBuyComboBox.Text.Substring(0, 2);
            if ("03".Equals(buyHogaType))
            {
                buyHogaNumericUpDown.Enabled = false;
                buyHogaLabel.Enabled = false;
                buyWaitSecondNumericUpDown.Enabled = false;
                buyCancelCheckBox.Enabled = false;
                buyCancelDirectCheckBox.Enabled = false;

                // Unchecking these for type "03" also turns off the buy-side auto-cancel in
                // timer1_Tick, because that branch needs buyCancelCheckBox to be checked. Other
                // type codes leave every control as it was.
                buyCancelCheckBox.Checked = false;
                buyCancelDirectCheckBox.Checked = false;
            }
            else if ("00".Equals(buyHogaType))
            {
                buyHogaNumericUpDown.Enabled = true;
                buyHogaLabel.Enabled = true;
                buyWaitSecondNumericUpDown.Enabled = true;
                buyCancelCheckBox.Enabled = true;
                buyCancelDirectCheckBox.Enabled = true;
            }

            //매도타입 세팅
            String sellHogaType = optionSellComboBox.Text.Substring(0, 2);
            if ("03".Equals(sellHogaType))
            {
                sellHogaNumericUpDown.Enabled = false;
                sellHogaLabel.Enabled = false;
                sellCancelCheckBox.Enabled = false;
                sellWaitSecondNumericUpDown.Enabled = false;
                sellCancelDirectCheckBox.Enabled = false;

                // This turns off the sell-side auto-cancel and its direct re-sell in timer1_Tick.
                sellCancelCheckBox.Checked = false;
                sellCancelDirectCheckBox.Checked = false;
            }
            else if ("00".Equals(sellHogaType))
            {
                sellHogaNumericUpDown.Enabled = true;
                sellHogaLabel.Enabled = true;
                sellCancelCheckBox.Enabled = true;
                sellWaitSecondNumericUpDown.Enabled = true;
                sellCancelDirectCheckBox.Enabled = true;
            }
        }

        private void optionBuyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each settings handler recomputes the whole display state, not just the control that
            // changed.
            setAllDisplay();
        }

        private void optionSellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setAllDisplay();
        }

        private void allBuyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            setAllDisplay();
        }

        private void stockDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the listed columns are compared as numbers. For any other column Handled stays
            // false, so the grid falls back to its default comparison.
            if (e.Column.Name.Equals("잔고_평가손익") || e.Column.Name.Equals("잔고_수익률") ||
                e.Column.Name.Equals("잔고_매입가") || e.Column.Name.Equals("잔고_보유수량") ||
                e.Column.Name.Equals("잔고_가능수량") || e.Column.Name.Equals("잔고_현재가") ||
                e.Column.Name.Equals("잔고_매입금액") || e.Column.Name.Equals("잔고_평가금액") ||
                e.Column.Name.Equals("잔고_분할매수횟수") ||
                e.Column.Name.Equals("잔고_분할매수횟수이익")  ||
                e.Column.Name.Equals("잔고_목표수익율")  ||
                e.Column.Name.Equals("잔고_스탑기준율")
                )
            {
                // Commas are removed so the values compare as numbers, not text. As text, "900"
                // would sort after "1,200". An empty cell counts as 0.
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                // The result follows ascending order. The grid reverses it itself for a descending
                // sort.
                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                // Setting Handled tells the grid to use SortResult instead of its own comparison.
                e.Handled = true;
            }
        }

        private void stockDataGridView_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 0 to 4 are matched by position: 1 is full sell, 2 is half sell, 3 is
            // sell-exclude and 4 is buy-exclude. Reordering the columns changes which action a
            // click runs. Row -1 is the header row.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                int index = e.RowIndex;
                String code = stockDataGridView["잔고_종목코드", index].Value.ToString();
                String name = stockDataGridView["잔고_종목명", index].Value.ToString();
                int qty = ToInt(stockDataGridView["잔고_가능수량", index].Value);
                decimal nowPrice = ToDec(stockDataGridView["잔고_현재가", index].Value);

                // The confirmation MessageBox is shown while a CenterWinDialog made for this form
                // exists. The using block disposes of it after the box closes.
                using (CenterWinDialog centerWinDialog = new CenterWinDialog(this))
                {
                    string message = "";
                    message = message + "해당종목을 전체매도 하시겠습니까 ? ";
                    message = message + "\n\r(매도제외 체크한 종목도 매도됩니다.) ";
                    message = message + "\n\r\n\r종목명 : " + name ;
                    message = message + "\n\r매도수량 : " + qty.ToString();

                    var caption = "수동매도(전체)";
                    var buttons = MessageBoxButtons.YesNo;

                    // The sell goes out only if the user answers Yes and messageLoop is true at
                    // that moment.
                    if (MessageBox.Show(message, caption, buttons) == DialogResult.Yes && messageLoop)
                    {

                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "[수동전체매도][" + name + "][" + qty.ToString() + "]");

                        // The order is for the full available quantity at the grid's current
                        // price, tagged "전체매도".
                        sellStock(code, nowPrice, qty, "전체매도");
                    }
               }
            }
            else if (e.ColumnIndex == 2 && e.RowIndex != -1)
            {
                int index = e.RowIndex;
                String code = stockDataGridView["잔고_종목코드", index].Value.ToString();
                String name = stockDataGridView["잔고_종목명", index].Value.ToString();
                int qty = ToInt(stockDataGridView["잔고_가능수량", index].Value);
                decimal nowPrice = ToDec(stockDataGridView["잔고_현재가", index].Value);

                // Integer division rounds down, so 7 available gives 3. A single available share
                // gives 0, and that 0 is what is shown and passed to sellStock.
                qty = qty / 2;

                using (CenterWinDialog centerWinDialog = new CenterWinDialog(this))
                {

                    string message = "";
                    message = message + "해당종목을 절반매도 하시겠습니까 ? ";
                    message = message + "\n\r(매도제외 체크한 종목도 매도됩니다.) ";
                    message = message + "\n\r\n\r종목명 : " + name;
                    message = message + "\n\r매도수량 : " + qty.ToString();

                    var caption = "수동매도(절반)";
                    var buttons = MessageBoxButtons.YesNo;

                    if (MessageBox.Show(message, caption, buttons) == DialogResult.Yes && messageLoop)
                    {

                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "[수동절반매도][" + name + "][" + qty.ToString() + "]");

                        sellStock(code, nowPrice, qty, "절반매도");
                    }
                }
            }
            else if (e.ColumnIndex == 3 && e.RowIndex != -1)  //매도제외
            {
                int index = e.RowIndex;
                String code = stockDataGridView["잔고_종목코드", index].Value.ToString();
                String name = stockDataGridView["잔고_종목명", index].Value.ToString();
                // Mono raises no CurrentCellDirtyStateChanged for a checkbox click, so the edit is
                // committed here: Value then holds the new state that saveOrder stores.
                stockDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // Convert.ToBoolean turns a null cell value into false.
                bool val = Convert.ToBoolean(stockDataGridView["잔고_매도제외", index].Value);

                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "[매도제외설정][" + name + "][" + val.ToString() + "]");
                saveOrder();
            }
            else if (e.ColumnIndex == 4 && e.RowIndex != -1)  //매수제외
            {
                int index = e.RowIndex;
                String code = stockDataGridView["잔고_종목코드", index].Value.ToString();
                String name = stockDataGridView["잔고_종목명", index].Value.ToString();
                // The edit is committed here for the same reason as in the sell-exclude column
                // above.
                stockDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                bool val = Convert.ToBoolean(stockDataGridView["잔고_매수제외", index].Value);

                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "[매수제외설정][" + name + "][" + val.ToString() + "]");
                saveOrder();
            }
        }

        private void outstandingDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Numeric sorting for the outstanding-order grid follows the same comma-stripping rule
            // as stockDataGridView_SortCompare.
            if (e.Column.Name.Equals("미체결_주문수량") || e.Column.Name.Equals("미체결_주문가격") ||
                e.Column.Name.Equals("미체결_미체결수량") || e.Column.Name.Equals("미체결_현재가"))
            {
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void dayDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Numeric sorting for the daily grid follows the same rule. Unlisted columns keep the
            // default comparison.
            if (e.Column.Name.Equals("당일_체결량") || e.Column.Name.Equals("당일_매입단가")
                || e.Column.Name.Equals("당일_체결가") || e.Column.Name.Equals("당일_당일매도손익")
                || e.Column.Name.Equals("당일_손익율")
               )
            {
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void conditionItemDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Numeric sorting for the condition-item grid follows the same rule, applied to its
            // price, rate, volume and count columns.
            if (e.Column.Name.Equals("조건종목_현재가") || e.Column.Name.Equals("조건종목_등락률") ||
                e.Column.Name.Equals("조건종목_거래량") || e.Column.Name.Equals("조건종목_전일대비") ||
                e.Column.Name.Equals("조건종목_거래대금") || e.Column.Name.Equals("조건종목_편입횟수"))
            {
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void conditionISellDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Numeric sorting for the sell-condition grid follows the same rule.
            if (e.Column.Name.Equals("매도조건_현재가") || e.Column.Name.Equals("매도조건_가능수량") ||
                e.Column.Name.Equals("매도조건_등락률") || e.Column.Name.Equals("매도조건_전일대비"))
            {
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void autoDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // In the auto grid only quantity and amount are sorted numerically. The other columns
            // keep the default comparison.
            if (e.Column.Name.Equals("자동_수량") || e.Column.Name.Equals("자동_금액"))
            {
                double val1 = !String.IsNullOrEmpty(e.CellValue1.ToString()) ? Convert.ToDouble(e.CellValue1.ToString().Replace(",", String.Empty)) : 0;
                double val2 = !String.IsNullOrEmpty(e.CellValue2.ToString()) ? Convert.ToDouble(e.CellValue2.ToString().Replace(",", String.Empty)) : 0;

                if (val1 > val2)
                {
                    e.SortResult = 1;
                }
                else if (val1 < val2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void outstandingDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the manual cancel button. Header clicks, with RowIndex -1, are ignored.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                int index = e.RowIndex;
                // Rows with an empty time are skipped, the same rule the timer's auto-cancel uses.
                if (String.IsNullOrEmpty(outstandingDataGridView["미체결_시간", index].Value.ToString())) { return; }

                String orderType = outstandingDataGridView["미체결_주문구분", index].Value.ToString();

                if (orderType.Contains("매수"))
                {
                    string accNo = accountLabel.Text;
                    string code = outstandingDataGridView["미체결_종목코드", index].Value.ToString();
                    string name = outstandingDataGridView["미체결_종목명", index].Value.ToString();
                    string qty = outstandingDataGridView["미체결_미체결수량", index].Value.ToString().Replace(",", "");
                    string price = outstandingDataGridView["미체결_주문가격", index].Value.ToString().Replace(",", "");
                    string orderNo = outstandingDataGridView["미체결_주문번호", index].Value.ToString();
                    string hogaType = optionBuyComboBox.Text.Substring(0, 2);

                    // The manual buy cancel uses the request name "매수취소" with order type 3,
                    // quantity 0 and price 0, identified by orderNo.
                    if (this.openApi.SendOrder("매수취소", accNo, 3, code, 0, 0, "00", orderNo) == 0)
                    {
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 성공하였습니다...");
                        CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + code + "][" + name + "]");

                        insertAutoDataGridView("매수취소", code, name, ToDec(price), ToInt(qty));
                        removeBuyItemList(code, name);

                        // The row is removed on success so that it is not cancelled a second time.
                        outstandingDataGridView.Rows.RemoveAt(index);
                    }
                    else
                    {
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "매수주문 취소가 실패하였습니다...");
                        CommonFunction.WriteMessage(messagTextBox, "[매수취소요청][" + code + "][" + name + "]");
                    }
                }
                else if (orderType.Contains("매도"))
                {
                    string accNo = accountLabel.Text;
                    string code = outstandingDataGridView["미체결_종목코드", index].Value.ToString();
                    string name = outstandingDataGridView["미체결_종목명", index].Value.ToString();
                    string qty = outstandingDataGridView["미체결_미체결수량", index].Value.ToString().Replace(",", "");
                    string orderNo = outstandingDataGridView["미체결_주문번호", index].Value.ToString();
                    string hogaType = optionBuyComboBox.Text.Substring(0, 2);
                    string price = outstandingDataGridView["미체결_주문가격", index].Value.ToString().Replace(",", "");

                    // The account and order number are logged before sending, so they can be seen
                    // even if SendOrder fails.
                    CommonFunction.WriteMessage(messagTextBox, "[매도취소요청][" + code + "][" + name + "]][" + accNo + "]][" + orderNo + "]");

                    // Order type 4 cancels the sell. Unlike the buy branch, the row stays in the
                    // grid after success.
                    if (this.openApi.SendOrder("매도취소", accNo, 4, code, 0, 0, "00", orderNo) == 0)
                    {
                        insertAutoDataGridView("매도취소", code, name, ToDec(price), ToInt(qty));
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "매도주문 취소가 성공하였습니다...");
                        CommonFunction.WriteMessage(messagTextBox, "[매도취소요청][" + code + "][" + name + "]");
                    }
                    else
                    {
                        CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                        CommonFunction.WriteMessage(messagTextBox, "매도주문 취소가 실패하였습니다...");
                        CommonFunction.WriteMessage(messagTextBox, "[매도취소요청][" + code + "][" + name + "]");
                    }
                }
            }
        }

        private void stockDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Every dirty change is committed at once, so a checkbox click changes the cell Value
            // straight away instead of when the cell loses focus.
            this.stockDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void divideLossCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This checkbox also runs the full setAllDisplay recompute.
            setAllDisplay();
        }

        private void stopProfitNumericUpDown3_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
