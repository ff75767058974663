/*
 * Applies real-time condition-search entries ("I") and exits ("D") to the condition object's item
 * list, the condition grids and automatic trading. A buy-condition entry first updates the
 * condition grid. When trading and auto-buy are both on, it then runs a chain of guards: the time
 * window, pending orders, split-buy limits for held codes, and the re-buy and maximum-count checks
 * for new codes. After the guards it sizes the order and sends it through openApi.SendOrder. A
 * sell-condition entry sells the held quantity through sellStock and logs a row in the sell grid.
 * Every event ends by setting isAccount2 and calling searchRealStock. IsValidTick filters price
 * ticks against the lastTickPrice and pending dictionaries, and the remaining helpers parse,
 * format and compare grid and time values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 실시간 조건검색 편입/이탈을 화면과 자동매매에 반영한다.
        /// </summary>
        private void ProcessRealConditionUi(WsRealConditionData data, ConditonObject conditionObject,
            string strConditionName, string 종목코드, string 종목명, decimal 현재가, string 등락률, decimal 전일대비, long 거래량)
        {
            // The item is appended on an entry of a code not yet listed, so the exit below, which
            // removes the first match, leaves no copy behind.
            if ("I".Equals(data.EntType) && !conditionObject.itemObjectList.Exists(o => o.종목코드 == 종목코드))
                conditionObject.itemObjectList.Add(new ItemObject(종목코드, 종목명, 현재가, 등락률, 전일대비, 거래량));

            // The label is only read when a new condition-grid row is added, which happens on
            // entries only, so that row always shows "편입".
            string 구분값 = "";
            if ("I".Equals(data.EntType))
            {
                구분값 = "편입";
            }
            else if ("D".Equals(data.EntType))
            {
                구분값 = "이탈";
            }


            // The buy branch runs when the condition name exactly equals the text of any of the
            // seven buy combo boxes. The sell branch below is checked separately, so a name that
            // is in both sets runs both.
            if (strConditionName.Equals(buyConditionComboBox.Text) ||
                    strConditionName.Equals(buyConditionComboBox2.Text) ||
                    strConditionName.Equals(buyConditionComboBox3.Text) ||
                    strConditionName.Equals(buyConditionComboBox4.Text) ||
                    strConditionName.Equals(buyConditionComboBox5.Text) ||
                        strConditionName.Equals(buyConditionComboBox6.Text) ||
                        strConditionName.Equals(buyConditionComboBox7.Text))
            {
                if (data.EntType.Equals("I"))
                {
                    CommonFunction.WriteMessage(messagTextBox,
                        "[매수조건식 종목편입][" + strConditionName + "][" + 종목코드 + "][" + 종목명 + "]");

                    // This is a linear search for an existing row with the same code. Every row's
                    // code cell must hold a value, because .Value.ToString() is called on each
                    // one.
                    bool isNewItem = true;
                    int gridrow=0;
                    for (int i = 0; i < conditionItemDataGridView.RowCount; i++)
                    {
                        if (종목코드.Equals(conditionItemDataGridView["조건종목_종목코드", i].Value.ToString()))
                        {
                            gridrow = i;
                            isNewItem = false;
                            break;
                        }
                    }

                    if (isNewItem)
                    {
                        // New rows go on top, so the newest entry is always row 0 and every write
                        // below targets index 0.
                        conditionItemDataGridView.Rows.Insert(0);

                        conditionItemDataGridView["조건종목_구분", 0].Value = 구분값;
                        conditionItemDataGridView["조건종목_종목코드", 0].Value = 종목코드;
                        conditionItemDataGridView["조건종목_종목명", 0].Value = 종목명;
                        conditionItemDataGridView["조건종목_현재가", 0].Value = FmtPrice(현재가);
                        conditionItemDataGridView["조건종목_등락률", 0].Value = 등락률;
                        conditionItemDataGridView["조건종목_전일대비", 0].Value = FmtPrice(전일대비);
                        conditionItemDataGridView["조건종목_거래량", 0].Value = string.Format("{0:N0}", 거래량);
                        conditionItemDataGridView["조건종목_거래대금", 0].Value = "0";
                        conditionItemDataGridView["조건종목_조건식", 0].Value = strConditionName;

                        conditionItemDataGridView["조건종목_구분", 0].Style.BackColor = Color.Yellow;
                        conditionItemDataGridView["조건종목_시간", 0].Value = DateTime.Now.ToString("HH:mm:ss");
                        conditionItemDataGridView["조건종목_매수", 0].Value = "매수";
                        // The count starts as the text "1". The else branch parses it back after
                        // removing commas.
                        conditionItemDataGridView["조건종목_편입횟수", 0].Value = "1";

                        conditionItemDataGridView.ClearSelection();
                    }
                    else
                    {
                        //동일종목 편입 횟수만 올려준다.
                        int cnt = int.Parse(conditionItemDataGridView["조건종목_편입횟수", gridrow].Value.ToString().Replace(",", ""));
                        // The pre-increment writes the new value back, so "3" becomes 4. The cell
                        // then holds an int, which the parse above still handles through ToString.
                        conditionItemDataGridView["조건종목_편입횟수", gridrow].Value = ++cnt;
                        conditionItemDataGridView["조건종목_구분", gridrow].Value = "편입";
                        conditionItemDataGridView["조건종목_조건식", gridrow].Value = strConditionName;
                        conditionItemDataGridView["조건종목_구분", gridrow].Style.BackColor = Color.Yellow;
                    }

                    //자동매매중이면 매수하기
                    Console.WriteLine("조건식 자동매수 ==="+isTrading);
                    Console.WriteLine("조건식 자동매수 ==="+autoBuyCheckBox.Checked);
                    if (isTrading && autoBuyCheckBox.Checked)
                    {
                        bool isTradingviewBuy = false; //분할매수
                        int curTradingviewBuyCount = 0; //분할매수한 횟수
                        decimal amount = 0;
                        decimal tradingviewamount = 0; //분할매수 금액

                        // Both bounds are built as HHmm strings and compared as integers, so 09:05
                        // becomes "0905" and then 905.
                        string mtime = buyTimePicker1.Value.ToString("HH") + buyTimePicker1.Value.ToString("mm");
                        string atime = buyTimePicker2.Value.ToString("HH") + buyTimePicker2.Value.ToString("mm");
                        string ntime = DateTime.Now.ToString("HHmm");
                        if (IsInTimeWindow(int.Parse(mtime), int.Parse(atime), int.Parse(ntime)))
                        {
                            //1.현재보유에 이미 들어있는지 확인
                            int exist = -1;
                            // exist keeps the holdings-grid row index of the code, or -1 when the
                            // code is not held. This decides between the split-buy path and the
                            // new-buy path.
                            for (int i = 0; i < stockDataGridView.RowCount; i++)
                            {
                                if (종목코드.Equals(stockDataGridView["잔고_종목코드", i].Value?.ToString() ?? ""))
                                {
                                    exist = i;
                                    break;
                                }
                            }

                            //미체결 주문도 확인
                            for (int i = 0; i < outstandingDataGridView.RowCount; i++)
                            {
                                // Any outstanding order for the code stops the buy before either
                                // path runs, whether or not the code is already held.
                                if (종목코드.Equals(outstandingDataGridView["미체결_종목코드", i].Value?.ToString() ?? ""))
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "미체결 주문이 있는 종목입니다.");
                                    return;
                                }
                            }

                            if (exist >= 0) // 보유중 분할매수 전략
                            {
                                if (!tradingviewCheckBox.Checked)
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "이미 보유중인 종목입니다.(분할매수 미허용)");
                                    return;
                                }
                                decimal gridAmount = ToDec(stockDataGridView["잔고_매입금액", exist].Value);
                                curTradingviewBuyCount = ToInt(stockDataGridView["잔고_조건식매수횟수", exist].Value);

                                // By default a fixed amount is taken from
                                // tradingviewCountNumericUpDown. With radio button 1 checked, it
                                // is a percentage of the current purchase amount instead: 2,000
                                // bought at 25% gives 500.
                                tradingviewamount = tradingviewCountNumericUpDown.Value;
                                if (tradingviewRadioButton1.Checked)
                                {
                                    tradingviewamount = gridAmount * (tradingviewPercentNumericUpDown.Value * 0.01M);
                                }

                                decimal tradingViewMaxAmount = tradingviewMaxNumericUpDown.Value;
                                int tradingViewMaxCountValue = (int)tradingviewMaxCountNumericUpDown.Value;

                                // The cap is compared with the amount already bought, not
                                // including this order.
                                if (tradingviewMaxCheckBox.Checked && gridAmount > tradingViewMaxAmount)
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "조건식 분할매수 최대한도를 초과 하였습니다.[매입금액:$" + FmtAmt(gridAmount) + "][최대한도:$" + FmtAmt(tradingViewMaxAmount) + "]");
                                    return;
                                }

                                // With a maximum of 3, a code already bought 3 times is skipped.
                                // At 2 times it proceeds and the count becomes 3.
                                if (tradingviewMaxCountCheckBox.Checked && curTradingviewBuyCount >= tradingViewMaxCountValue)
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "조건식 분할매수 최대횟수를 초과 하였습니다.[매수횟수:" + curTradingviewBuyCount + "][최대횟수:" + tradingViewMaxCountValue + "]");
                                    return;
                                }
                                curTradingviewBuyCount++;
                                isTradingviewBuy = true;
                            }
                            else
                            {
                                //2. 당일 매수한 종목이면 주문하지 않음
                                if (reBuyCheckBox.Checked && buyItemList.Exists((o) => { return 종목코드.Equals(o.itemCode); }))
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "당일 매수했던 종목입니다.(매도후 재매수 안함 설정)");
                                    return;
                                }

                                //3. 최대 종목수보다 보유한 종목수가 많으면 주문하지 않음.
                                int totalCountValue = (int)totalCountNumericUpDown.Value;
                                // Every holdings row counts as one item. Pending orders are not
                                // counted.
                                int curTotalCount = stockDataGridView.RowCount;
                                if (curTotalCount >= totalCountValue)
                                {
                                    writeBuySkip("조건식", 종목코드, 종목명, "최대종목수를 초과 하였습니다.[최대종목수:" + totalCountValue + "][보유종목수:" + curTotalCount + "]");
                                    return;
                                }
                            }

                            string account = accountLabel.Text;
                            // The first two characters of the combo text are the order type that
                            // is sent, so the text must be at least two characters long or
                            // Substring throws.
                            string hogaType = optionBuyComboBox.Text.Substring(0, 2);

                            // 매수금액, 매수수량
                            if (isTradingviewBuy)
                            {
                                // A split buy always uses the split amount, even when the
                                // once-amount option is checked.
                                amount = tradingviewamount;
                            }
                            else
                            {
                                if (useOnecAmoutCheckBox.Checked) //한번에 주문금액 체크 사용
                                {
                                    // Otherwise the once-amount label wins. Failing that, the
                                    // first combo whose text equals conditionObject.조건식명 gives the
                                    // amount. If no combo matches, the amount stays 0 and the
                                    // check below skips the order.
                                    amount = ToDec(onceAmountLabel.Text);
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox.Text))
                                {
                                    amount = buyCondAmountNumericUpDown.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox2.Text))
                                {
                                    amount = buyCondAmountNumericUpDown2.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox3.Text))
                                {
                                    amount = buyCondAmountNumericUpDown3.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox4.Text))
                                {
                                    amount = buyCondAmountNumericUpDown4.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox5.Text))
                                {
                                    amount = buyCondAmountNumericUpDown5.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox6.Text))
                                {
                                    amount = buyCondAmountNumericUpDown6.Value;
                                }
                                else if (conditionObject.조건식명.Equals(buyConditionComboBox7.Text))
                                {
                                    amount = buyCondAmountNumericUpDown7.Value;
                                }
                            }

                            // This check also prevents a division by zero in the quantity
                            // calculation.
                            if (amount <= 0 || 현재가 == 0)
                            {
                                writeBuySkip("조건식", 종목코드, 종목명, "매수금액 또는 현재가가 0 입니다.[매수금액:$" + FmtAmt(amount) + "][현재가:$" + FmtPrice(현재가) + "]");
                                return;
                            }

                            int qty = 0;
                            if (oneBuyCheckBox.Checked)
                            {
                                qty = 1;
                            }
                            else
                            {
                                // The quantity is rounded down: an amount of 1,000 at a price of
                                // 333.50 is 2.998, so 2 shares.
                                qty = (int)Math.Floor(amount / 현재가);
                            }

                            // The quantity is zero whenever the amount is below one share's price,
                            // for example 100 against 150.
                            if (qty <= 0)
                            {
                                writeBuySkip("조건식", 종목코드, 종목명, "매수금액이 현재가보다 작아 주문하지 않습니다.[매수금액:$" + FmtAmt(amount) + "][현재가:$" + FmtPrice(현재가) + "]");
                                return;
                            }

                            //시장가 주문이면 단가 0으로 보냄
                            if ("03".Equals(hogaType))
                            {
                                // A market order sends price 0. Because 현재가 is overwritten, the
                                // log line and the auto grid row also show 0.
                                현재가 = 0;
                            }
                            else if ("00".Equals(hogaType))
                            {
                                // A limit order uses getLimitOrderPrice with the hoga offset from
                                // buyHogaNumericUpDown.
                                현재가 = getLimitOrderPrice(종목코드, 현재가, (int)buyHogaNumericUpDown.Value);
                            }

                            int returnCode = openApi.SendOrder("주식주문", account, 1, 종목코드, qty, 현재가, hogaType, "");

                            CommonFunction.WriteLog("order", "[조건식 매수주문] 결과=" + returnCode + " [" + 종목코드 + "][" + 종목명 + "][조건식:" + conditionObject.조건식명 + "][수량:" + qty + "][가격:$" + FmtPrice(현재가) + "][구분:" + (isTradingviewBuy ? "분할매수" : "신규매수") + "]");
                            // A return code of 0 is the only case treated as an accepted order.
                            // Any other value only writes failure messages.
                            if (returnCode == 0)
                            {
                                insertAutoDataGridView("매수주문(조건식:" + conditionObject.조건식명 + ")", 종목코드, 종목명, 현재가, qty);
                                DAY_BUY_COUNT++;

                                // The code is removed and then added again as a fresh ItemInfo, so
                                // the re-buy check above finds it on later entries.
                                removeBuyItemList(종목코드, 종목명);
                                ItemInfo itemInfo = new ItemInfo(종목코드, 종목명);
                                buyItemList.Add(itemInfo);

                                if (isTradingviewBuy)
                                {
                                    //분할매수 조건식 매수횟수 수정
                                    for (int i = 0; i < stockDataGridView.RowCount; i++)
                                    {
                                        // The incremented count is written back to the holdings
                                        // grid, so the next entry's maximum-count check reads the
                                        // new value.
                                        if (종목코드.Equals(stockDataGridView["잔고_종목코드", i].Value.ToString()))
                                        {
                                            stockDataGridView["잔고_조건식매수횟수", i].Value = curTradingviewBuyCount.ToString() ?? "";
                                            break;
                                        }
                                    }

                                    // The first order in Common.orderList with this code is
                                    // relabelled. saveOrder runs even when no order matched.
                                    OrderModel editOrder = Common.orderList.Find((o) => { return o.종목코드.Equals(종목코드); });
                                    if (editOrder != null)
                                    {
                                        editOrder.구분 = "조건식분할매수";
                                        editOrder.조건식매수횟수 = curTradingviewBuyCount.ToString() ?? "";
                                    }
                                    saveOrder();
                                }
                            }
                            else
                            {
                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다.");
                                CommonFunction.WriteMessage(messagTextBox, "[자동주문 매수요청 실패][" + 종목코드 + "][" + 종목명 + "][" + returnCode + "]");
                            }
                        }
                        else
                        {
                            // Entries outside the buy window are only logged as skipped. They are
                            // not queued for later.
                            writeBuySkip("조건식", 종목코드, 종목명, "매수설정 시간이 아닙니다.[매수시간:" + mtime + "~" + atime + "]");
                        }
                    }
                }
                else if (data.EntType.Equals("D"))
                {
                    CommonFunction.WriteMessage(messagTextBox,
                        "[조건식 종목이탈][" + strConditionName + "][" + 종목코드 + "][" + 종목명 + "]");

                    if (conditionObject != null)
                    {
                        // The first tracked item with this code is removed, which mirrors the
                        // single append at the top of the method.
                        ItemObject io = conditionObject.itemObjectList.Find((o) => { return o.종목코드 == 종목코드; });
                        if (io != null)
                        {
                            conditionObject.itemObjectList.Remove(io);
                        }
                    }

                    // The loop has no break, so every row with the code is marked as an exit and
                    // turned aqua. The rows stay in the grid.
                    for (int i = 0; i < conditionItemDataGridView.RowCount; i++)
                    {
                        if (종목코드.Equals(conditionItemDataGridView["조건종목_종목코드", i].Value.ToString()))
                        {
                            conditionItemDataGridView["조건종목_구분", i].Value = "이탈";
                            conditionItemDataGridView["조건종목_조건식", i].Value = strConditionName;
                            conditionItemDataGridView["조건종목_구분", i].Style.BackColor = Color.Aqua;
                        }
                    }
                }
            }

            if (strConditionName.Equals(sellConditionComboBox.Text) ||
                    strConditionName.Equals(sellConditionComboBox2.Text) ||
                    strConditionName.Equals(sellConditionComboBox3.Text))
            {
                //보유중인 주식코드가 있으면 매도 주문
                if (data.EntType.Equals("I") && isTrading)
                {
                    for (int i = 0; i < stockDataGridView.RowCount; i++)
                    {
                        if (종목코드.Equals(stockDataGridView["잔고_종목코드", i].Value.ToString()))
                        {
                            bool sellAllowed = true;
                            //가능수량
                            int qty = ToInt(stockDataGridView["잔고_가능수량", i].Value);

                            //매도제외 설정확인
                            if (Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value))
                            {
                                // Codes marked to be excluded from selling end the search without
                                // any order.
                                break;
                            }

                            //매도보류 설정 확인
                            if (delaySellCheckBox.Checked)
                            {
                                string delayTime = stockDataGridView["잔고_매도보류", i].Value?.ToString() ?? "";
                                // A hold time of "-" means no hold. Any other value blocks the
                                // sale until IsTimeReached returns true, and the break ends the
                                // search.
                                if (!"-".Equals(delayTime) && !IsTimeReached(delayTime))
                                {
                                    sellAllowed = false;
                                    break;
                                }
                            }

                            //매도수량 체크
                            if (sellAllowed)
                            {
                                // With auto-sell off, nothing is sent, but the sell-grid row below
                                // is still added.
                                if (autoSellCheckBox.Checked)
                                {
                                    int sellQty = 0;
                                    if (sellRateAllCheckBox.Checked)
                                    {
                                        sellQty = qty;
                                    }
                                    else if (conditionObject.조건식명.Equals(sellConditionComboBox.Text))
                                    {
                                        // The percentage is cast to int first, and Convert.ToInt32
                                        // rounds half to even. So 7 shares at 50% is 3.5, which
                                        // gives 4, while 5 shares at 50% is 2.5, which gives 2.
                                        sellQty = Convert.ToInt32(qty * ((int)sellCondRateNumericUpDown.Value * 0.01));
                                    }
                                    else if (conditionObject.조건식명.Equals(sellConditionComboBox2.Text))
                                    {
                                        sellQty = Convert.ToInt32(qty * ((int)sellCondRateNumericUpDown2.Value * 0.01));
                                    }
                                    else if (conditionObject.조건식명.Equals(sellConditionComboBox3.Text))
                                    {
                                        sellQty = Convert.ToInt32(qty * ((int)sellCondRateNumericUpDown3.Value * 0.01));
                                    }

                                    if (sellQty == 0)
                                    {
                                        // When the rounded quantity is 0, for example 1 share at
                                        // 30%, the whole available quantity is sold.
                                        sellQty = qty;
                                    }

                                    sellStock(종목코드, 현재가, sellQty, "매도주문(조건식:" + conditionObject.조건식명 + ")");
                                }
                            }
                        }
                    }

                    CommonFunction.WriteMessage(messagTextBox,
                        "[매도조건식 종목편입][" + strConditionName + "][" + 종목코드 + "][" + 종목명 + "]");

                    // A row is added for every sell-condition entry while trading, whether or not
                    // the code is held. Its price and quantity cells are fixed at "0".
                    conditionISellDataGridView.Rows.Insert(0);

                    conditionISellDataGridView["매도조건_구분", 0].Value = "매도";
                    conditionISellDataGridView["매도조건_종목코드", 0].Value = 종목코드;
                    conditionISellDataGridView["매도조건_종목명", 0].Value = 종목명;
                    conditionISellDataGridView["매도조건_현재가", 0].Value = string.Format("{0:N0}", 0);
                    conditionISellDataGridView["매도조건_가능수량", 0].Value = string.Format("{0:N0}", 0);
                    conditionISellDataGridView["매도조건_조건식", 0].Value = strConditionName;
                    conditionISellDataGridView["매도조건_시간", 0].Value = DateTime.Now.ToString("HH:mm:ss");

                    conditionISellDataGridView.ClearSelection();
                }
            }

            // These two steps run after every event, including events whose condition name matches
            // no combo.
            isAccount2 = true;
            searchRealStock();
        }

        /// <summary>
        /// 시세 틱을 검증한다. 정상 틱이면 true.
        /// 최근 기록가 대비 5% 이상 벗어나면 일시 오염 틱으로 보고 무시하고,
        /// 3회 연속 비슷한 가격으로 수신되면 실점프로 간주해 인정한다.
        /// </summary>
        private bool IsValidTick(WsRealPriceData data)
        {
            string code = data.StockCode;
            decimal price = data.현재가;
            // Non-positive prices pass through unfiltered and change no state.
            if (price <= 0) return true;

            decimal last;
            // The reference is the last accepted tick. When there is none, or it is not positive,
            // the holdings-grid price is used.
            if (!lastTickPrice.TryGetValue(code, out last) || last <= 0)
            {
                last = getGridPrice(code);
            }
            if (last <= 0)
            {
                // With no reference at all, the first tick is accepted and becomes the reference.
                lastTickPrice[code] = price;
                return true;
            }

            // This is the relative change: a reference of 100 and a tick of 104 give 0.04.
            decimal diff = Math.Abs(price - last) / last;

            //등락 필드가 있는데 전일대비·등락율이 0이면서 기준가 대비 1% 이상 벗어나면 전일종가 오염 틱으로 본다.
            if (data.HasChangeFields && data.전일대비 == 0m && data.등락율 == 0d && diff >= 0.01m)
            {
                // A rejected tick leaves lastTickPrice unchanged. For example, a reference of 100
                // and a tick of 101.5 with both change fields zero give 0.015, so the tick is
                // rejected.
                CommonFunction.WriteLog("price", "[무시-전일종가틱] " + code + " 수신=" + price + " 기준=" + last + " 차이=" + (diff * 100).ToString("F2") + "% 원본=" + data.RawValues);
                return false;
            }

            //5% 이상 급변은 오염 틱으로 보고, 비슷한 가격으로 3회 연속 수신되면 실점프로 인정
            if (diff >= 0.05m)
            {
                decimal pending;
                int count = 0;
                // The count only carries over when the new price is within 1% of the pending one;
                // otherwise it restarts at 1. For a reference of 100 and ticks 110, 110.5 and
                // 110.2, the count goes 1, 2, 3 and the third tick is accepted.
                if (pendingTickPrice.TryGetValue(code, out pending) && pending > 0 && Math.Abs(price - pending) / pending < 0.01m)
                {
                    pendingTickCount.TryGetValue(code, out count);
                }
                count++;
                // The pending price moves to each new tick, so the 1% comparison chains from tick
                // to tick rather than to the first jump.
                pendingTickPrice[code] = price;
                pendingTickCount[code] = count;

                // The first two jump ticks are rejected. The third falls through and is accepted
                // as the new reference.
                const int CONFIRM = 3;
                if (count < CONFIRM)
                {
                    CommonFunction.WriteLog("price", "[보류-급변틱 " + count + "/" + CONFIRM + "] " + code + " 수신=" + price + " 기준=" + last + " 차이=" + (diff * 100).ToString("F2") + "% 원본=" + data.RawValues);
                    return false;
                }
                CommonFunction.WriteLog("price", "[인정-급변틱] " + code + " " + last + " -> " + price + " (연속 " + count + "회 수신)");
            }

            // Any accepted tick clears the pending state, so a normal tick between jumps resets
            // the confirmation count.
            pendingTickPrice.Remove(code);
            pendingTickCount.Remove(code);
            lastTickPrice[code] = price;
            return true;
        }

        /// <summary>
        /// Returns the price of the first holdings row with the code. It returns 0 when the code is
        /// not held or the cell does not parse, and that 0 makes IsValidTick accept the tick.
        /// </summary>
        private decimal getGridPrice(string code)
        {
            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                if (code.Equals(stockDataGridView["잔고_종목코드", i].Value?.ToString() ?? ""))
                {
                    return ToDec(stockDataGridView["잔고_현재가", i].Value);
                }
            }
            return 0m;
        }

        //다른 스레드에서 호출되면 UI 스레드로 넘겨 실행한다.
        private void RunOnUI(System.Action a)
        {
            // From another thread, BeginInvoke queues the action and returns before it runs. On
            // the UI thread, the action runs at once.
            if (this.InvokeRequired) { this.BeginInvoke(a); } else { a(); }
        }


        private static decimal ToDec(object value)
        {
            decimal result;
            // A null value reads as "0" and commas are stripped. A parse failure leaves result at
            // 0. With the invariant culture and NumberStyles.Any, "1,234.5" gives 1234.5 and "(5)"
            // gives -5.
            decimal.TryParse((value ?? "0").ToString().Replace(",", "").Trim(),
                System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out result);
            return result;
        }

        private static int ToInt(object value)
        {
            // This truncates toward zero, so "-3.7" gives -3. Values outside the int range throw
            // OverflowException on the decimal cast.
            return (int)Math.Truncate(ToDec(value));
        }

        private static long ToLong(object value)
        {
            return (long)Math.Truncate(ToDec(value));
        }

        private static double ToDouble(object value)
        {
            return (double)ToDec(value);
        }

        private static string FmtPrice(decimal price)
        {
            // Non-zero values below 1 in magnitude get four decimals, so 0.1234 gives "0.1234".
            // Others get two: 12.5 gives "12.50" and 0 gives "0.00".
            return (Math.Abs(price) < 1m && price != 0m) ? price.ToString("#,##0.0000") : price.ToString("#,##0.00");
        }

        private static void SetAmountValue(System.Windows.Forms.NumericUpDown control, string value)
        {
            // The value is clamped into the control's range and then rounded to its DecimalPlaces.
            // "1,500.555" with a maximum of 1000 becomes 1000. Unparsable text becomes 0 and then
            // the minimum if that is higher.
            decimal amount = ToDec(value);
            if (amount < control.Minimum) amount = control.Minimum;
            if (amount > control.Maximum) amount = control.Maximum;
            control.Value = Math.Round(amount, control.DecimalPlaces);
        }

        //[왜필요한가] 주문금액/현재가로 수량이 0이 되는 경우를 횟수당 1번만 알려 설정 미스를 발견하게 한다.
        private void warnZeroQty(string kind, string code, string name, int round, decimal amount, decimal price)
        {
            // The set's Add returns false for a key it already holds, so each code, kind and round
            // combination warns once for as long as the set keeps that key.
            if (!zeroQtyWarnSet.Add(code + "|" + kind + "|" + round))
            {
                return;
            }
            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "[" + kind + " " + round + "차 주문안함][" + code + "][" + name + "] 설정금액 $" + FmtAmt(amount) + " 이 1주 가격 $" + FmtPrice(price) + " 보다 작아 주문수량이 0주입니다. 분할매수 금액을 늘려주세요.");
        }

        private static string FmtAmt(decimal amount)
        {
            return amount.ToString("#,##0.00");
        }

        private static double CalcProfitRate(decimal 현재가, decimal 매입가)
        {
            if (매입가 == 0) return 0d;
            // The result is the percentage gain minus a fixed 0.5 points: a price of 110 against a
            // purchase price of 100 gives 10 - 0.5 = 9.5. A zero purchase price returns 0 instead
            // of dividing.
            return (double)(100 * (현재가 - 매입가) / 매입가) - 0.5;
        }

        //매도보류 시각(HHmm 또는 HHmmss)에 도달했는지 확인한다.
        private static bool IsTimeReached(string targetTime)
        {
            // Colons are removed, so "09:30" becomes "0930".
            string t = (targetTime ?? "").Replace(":", "").Trim();
            int hh;
            // Text shorter than four characters, or not numeric, counts as reached, so the sale is
            // not held back.
            if (t.Length < 4 || !int.TryParse(t, out hh)) return true;
            if (t.Length == 4) t += "00";

            int target = int.Parse(t.Substring(0, 2)) * 3600 + int.Parse(t.Substring(2, 2)) * 60 + int.Parse(t.Substring(4, 2));
            DateTime now = DateTime.Now;
            int curr = now.Hour * 3600 + now.Minute * 60 + now.Second;
            // diff is the number of seconds until the target, wrapped into one day. A diff of 0 or
            // more than 12 hours means the target fell within the last 12 hours. For a target of
            // 10:00:00, now 10:05 gives 86100 and counts as reached, while now 09:55 gives 300 and
            // does not.
            int diff = (target - curr + 86400) % 86400;
            return diff == 0 || diff > 43200;
        }

        private static bool IsInTimeWindow(int startHHmm, int endHHmm, int nowHHmm)
        {
            // Both ends are inclusive. A start later than the end wraps past midnight: 2200–0200
            // accepts 2330 and 0100 but rejects 1200.
            if (startHHmm <= endHHmm)
            {
                return startHHmm <= nowHHmm && nowHHmm <= endHHmm;
            }
            return startHHmm <= nowHHmm || nowHHmm <= endHHmm;
        }

        //주문시각(HHmmss)을 당일 DateTime으로 변환한다.
        private static DateTime ToOrderDateTime(string hhmmss)
        {
            string t = (hhmmss ?? "").Replace(":", "").Trim();
            DateTime now = DateTime.Now;
            // At least six digits must remain once colons are removed, because hours, minutes and
            // seconds are each read from two of them.
            DateTime dt = new DateTime(now.Year, now.Month, now.Day, int.Parse(t.Substring(0, 2)), int.Parse(t.Substring(2, 2)), int.Parse(t.Substring(4, 2)));
            //자정 넘김 가드: 주문시각이 '미래'로 5분 이상 튀면(자정넘김·시계 차이) 어제 주문으로 본다.
            if (dt > now.AddMinutes(5))
            {
                // At 00:02, an order time of 23:59:50 is more than five minutes ahead on today's
                // date, so it is moved to yesterday.
                dt = dt.AddDays(-1);
            }
            return dt;
        }

        private static bool SameAccount(string a, string b)
        {
            // Hyphens and surrounding spaces are removed. An empty account never matches.
            a = (a ?? "").Replace("-", "").Trim();
            b = (b ?? "").Replace("-", "").Trim();
            if (a.Length == 0 || b.Length == 0) return false;
            // A prefix match in either direction counts as the same account, so "1234-5678"
            // matches "12345678-01".
            return a == b || a.StartsWith(b) || b.StartsWith(a);
        }

    }
}
