/*
 * Turns each incoming webhook signal into a stock order and keeps the form's grids, lists and
 * status controls in step. processTradingViewSignal normalizes the signal and records it in a
 * grid, the message box and sendTelegramMessage. It then runs its checks in order and hands an
 * open to buyOrderTradingView or a close to sellOrderTradingView. Both order methods read live
 * state from the holdings grid, the open-order grid and the settings controls, and send one order
 * through openApi.SendOrder. On a zero result they update those grids, the buy lists and
 * Common.orderList, and log through insertAutoDataGridView. The rest loads settings, checks the
 * approval key and app version over HTTP, keeps the once-per-buy amount label current, and gates
 * the manual sell-all button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Management;
using Newtonsoft.Json;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Normalizes the signal, shows and broadcasts it, and only then validates it, so every
        /// received signal appears in the grid and in the sent message even when it is rejected.
        /// The checks run in a fixed order: supported exchange, then positive price, then action of
        /// open or close, then trading switched on. The first failing check writes a reason and
        /// returns. A null action fails the open/close check, so the Equals calls further down
        /// never run on null.
        /// </summary>
        private async Task processTradingViewSignal(TradingViewModel wsData, String requestMsg)
          {
              string 종목명 = "";
              String 현재날짜시간 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

              // The ticker is normalized before the name lookup and before it is used as the key
              // for the grids, UsExchange and the order lists.
              wsData.ticker = KV.Code(wsData.ticker);
              // A missing exchange becomes an empty string, so the later supported-exchange check
              // rejects it instead of throwing.
              wsData.exchange = (wsData.exchange ?? "").Trim().ToUpper();
              wsData.position = wsData.position?.ToLower();
              wsData.action = wsData.action?.Trim().ToLower();

              // The looked-up name is stored back on wsData, and both order methods fall back to
              // the ticker when it is empty.
              종목명 = await openApi.GetMasterCodeNameAsync(wsData.ticker);
              wsData.tickername = 종목명;

              // New rows go in at index 0, so the newest signal is always at the top and the cell
              // writes below target row 0.
              tradingViewGridView.Rows.Insert(0);
              tradingViewGridView["tradingview_exchange", 0].Value = wsData.exchange;
              tradingViewGridView["tradingview_ticker", 0].Value = wsData.ticker;
              tradingViewGridView["tradingview_tickername", 0].Value = wsData.tickername;
              tradingViewGridView["tradingview_price", 0].Value = wsData.price;          // 원본 문자열 보존
              tradingViewGridView["tradingview_position", 0].Value = wsData.position;
              tradingViewGridView["tradingview_action", 0].Value = wsData.action;
              tradingViewGridView["tradingview_timereceive", 0].Value = 현재날짜시간;
              tradingViewGridView["tradingview_message", 0].Value = requestMsg;
              tradingViewGridView["tradingview_timenow", 0].Value = wsData.timenow;

              // Clearing the selection stops row 0 from appearing highlighted after each insert.
              tradingViewGridView.ClearSelection();

              CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
              CommonFunction.WriteMessage(messagTextBox, "[구분]트레이딩뷰 신호수신");
              CommonFunction.WriteMessage(messagTextBox, "[거래소]" + wsData.exchange);
              CommonFunction.WriteMessage(messagTextBox, "[종목코드]" + wsData.ticker);
              CommonFunction.WriteMessage(messagTextBox, "[종목명]" + wsData.tickername);
              CommonFunction.WriteMessage(messagTextBox, "[주문가격]" + wsData.price);
              CommonFunction.WriteMessage(messagTextBox, "[주문구분]" + wsData.action);
              CommonFunction.WriteMessage(messagTextBox, "[접수시간]" + 현재날짜시간);
              CommonFunction.WriteMessage(messagTextBox, "[메시지]" + requestMsg);

              // Carries the same fields as the message-box log above, joined with newlines, as one
              // message for sendTelegramMessage.
              string telebotMsg = "";
              telebotMsg += "[구분]트레이딩뷰 신호수신\n";
              telebotMsg += "[거래소]" + wsData.exchange + "\n";
              telebotMsg += "[종목코드]" + wsData.ticker + "\n";
              telebotMsg += "[종목명]" + wsData.tickername + "\n";
              telebotMsg += "[주문가격]" + wsData.price + "\n";
              telebotMsg += "[주문구분]" + wsData.action + "\n";
              telebotMsg += "[접수시간]" + 현재날짜시간 + "\n";
              telebotMsg += "[메시지]" + requestMsg + "\n";
              sendTelegramMessage(telebotMsg);

              // 지원 거래소 유효성 체크 (파싱된 거래소 기준)
              string tvEx = (wsData.exchange ?? "").Trim().ToUpperInvariant();
              // Only exchanges listed in Constants.MANGO_EXCHANGES go past this point, and the
              // comparison uses the upper-cased value built just above.
              if (!Constants.MANGO_EXCHANGES.Contains(tvEx))
              {
                  CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                  CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문] 지원하지 않는 거래소입니다: " + wsData.exchange);
                  return;
              }
              // 캐시에 거래소가 없으면 웹훅의 거래소로 보정
              if (string.IsNullOrEmpty(UsExchange.Get(wsData.ticker))
                  && !string.IsNullOrEmpty(UsExchange.Normalize(tvEx)))
              {
                  // Fills the cache only when it has no exchange for this ticker and Normalize
                  // accepts the webhook value, so an exchange already cached is never overwritten.
                  // The raw upper-cased value is stored, not the Normalize result.
                  UsExchange.Set(wsData.ticker, tvEx);
              }
              // A missing or unparsable price returns 0 from getTradingViewPrice, so this one
              // check rejects empty, garbled and non-positive prices alike.
              if (getTradingViewPrice(wsData) <= 0)
              {
                  CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                  CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]신호가 수신되었느나 주문가격(price) 값이 정확하지 않습니다.\r\n[{0}]", wsData.price));
                  return;
              }
              if (wsData.action != "open" && wsData.action != "close")
              {
                  CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                  CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]신호가 수신되었느나 주문구분(action) 값이 정확하지 않습니다.(open,close)\r\n[{0}]", wsData.action));
                  return;
              }
              // A valid signal is dropped here while automatic trading is off, after it has
              // already been logged and sent.
              if (isTrading == false)
              {
                  CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                  CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문]신호가 수신되었으나 자동매매 실행중이 아닙니다.");
                  return;
              }

              // open=매수/신규진입, close=청산
              if (wsData.action.Equals("open"))
              {
                  if (autoTradingBuyCheckBox.Checked == true)
                  {
                      // The buy and sell methods return an int status, and it is ignored here:
                      // each one writes its own skip or failure message.
                      buyOrderTradingView(wsData);
                  }
                  else
                  {
                      CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                      CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]매수 수신되었으나 트레이딩뷰 자동매수 설정이 아닙니다.\r\n[{0}]", wsData.tickername));
                  }
              }
              else if (wsData.action.Equals("close"))
              {
                  if (autoTradingSellCheckBox.Checked == true)
                  {
                      sellOrderTradingView(wsData);
                  }
                  else
                  {
                      CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                      CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]매도 수신되었으나 트레이딩뷰 자동매도 설정이 아닙니다.\r\n[{0}]", wsData.tickername));
                  }
              }
          }

        // 신호 가격 파싱 — 소수 지원. 실패 시 0 반환
        private decimal getTradingViewPrice(TradingViewModel wsData)
        {
            // Null, empty or whitespace-only prices give 0, which callers treat as invalid.
            if (string.IsNullOrWhiteSpace(wsData.price)) return 0m;
            decimal v;
            // Float style with the invariant culture accepts a leading sign, a '.' decimal point
            // and an exponent, but not thousands separators. For example "12.50" gives 12.50 and
            // "1e2" gives 100, while "1,234.5" fails and returns 0. The result is the same on any
            // system locale.
            if (!decimal.TryParse(wsData.price.Trim(), System.Globalization.NumberStyles.Float,
                                  System.Globalization.CultureInfo.InvariantCulture, out v))
            {
                return 0m;
            }
            return v;
        }


        /// <summary>
        /// Places one buy for an open signal and returns 0 when SendOrder accepts it. Every skip
        /// and every exception returns 1, and any other SendOrder code is passed back unchanged.
        /// Checks run in order: buy-time window, pending order for the ticker, then the held or new
        /// branch, positive amount and price, and a quantity of at least one. A held ticker becomes
        /// a split buy with its own amount and limits. A new ticker uses the once-per-buy amount
        /// from onceAmountLabel.
        /// </summary>
        private int buyOrderTradingView(TradingViewModel wsData)
        {
            try {
                string 종목코드 = wsData.ticker;
                string 종목명 = string.IsNullOrEmpty(wsData.tickername)? 종목코드 : wsData.tickername;
                decimal 주문가격 = getTradingViewPrice(wsData);

                int _rs, _re, _rn;
                // The pickers and the clock are turned into HHmm integers, so 09:30 becomes 930,
                // and IsInTimeWindow compares them as numbers. The skip message pads them back to
                // four digits.
                _rs = int.Parse(buyTimePicker1.Value.ToString("HHmm"));
                _re = int.Parse(buyTimePicker2.Value.ToString("HHmm"));
                _rn = int.Parse(DateTime.Now.ToString("HHmm"));
                if (!IsInTimeWindow(_rs, _re, _rn))
                {
                    writeBuySkip("트레이딩뷰", 종목코드, 종목명,
                        "매수시간이 아닙니다.[매수시간:" + _rs.ToString("0000") + "~" + _re.ToString("0000") + "]");
                    return 1;
                }
                bool 분할진입여부 = false;
                int 분할매수횟수 = 0;
                // This is the amount for a new buy, kept in onceAmountLabel by setOnceAmount. The
                // held-ticker branch below replaces it.
                decimal 진입금액 = ToDec(onceAmountLabel.Text);

                // 보유여부
                int stockIndex = -1;
                // The first holdings row whose code matches is used. stockIndex stays -1 when the
                // ticker is not held, and that value selects the new-buy branch.
                for (int i = 0; i < stockDataGridView.RowCount; i++)
                {
                    string 잔고_종목코드 = stockDataGridView["잔고_종목코드", i].Value?.ToString() ?? "";
                    if (종목코드.Equals(잔고_종목코드)) { stockIndex = i; break; }
                }

                // 미체결
                for (int i = 0; i < outstandingDataGridView.RowCount; i++)
                {
                    string 미체결_종목코드 = outstandingDataGridView["미체결_종목코드", i].Value?.ToString() ?? "";
                    if (종목코드.Equals(미체결_종목코드))
                    {
                        writeBuySkip("트레이딩뷰", 종목코드, 종목명, "미체결 주문이 있는 종목입니다.");
                        return 1;
                    }
                }

                if (stockIndex >= 0)
                {
                    // 이미 보유중
                    if (tvDivideCheckBox.Checked == false)
                    {
                        writeBuySkip("트레이딩뷰", 종목코드, 종목명, "이미 보유중인 종목입니다.(분할매수 미허용)");
                        return 1;
                    }

                    // The held purchase amount and the split count stored on the row feed both the
                    // percent amount and the two limits below.
                    decimal 매입금액 = ToDec(stockDataGridView["잔고_매입금액", stockIndex].Value);
                    분할매수횟수 = ToInt(stockDataGridView["잔고_트레이딩뷰매수횟수", stockIndex].Value);

                    // 분할매수 금액 계산
                    진입금액 = tvCountNumericUpDown.Value; // 기본값: 고정금액
                    if (tvRadioButton1.Checked == true) { // 매수금액의 퍼센트
                        // The percent control is scaled by 0.01, so a purchase amount of 2000 at
                        // 10 percent gives a split amount of 200. When radio 1 is not checked, the
                        // fixed amount from tvCountNumericUpDown stays.
                        진입금액 = 매입금액 * (tvPercentNumericUpDown.Value * 0.01m);
                    }
                    // 최대한도/최대횟수 제한
                    if (tvMaxCheckBox.Checked == true && 매입금액 > tvMaxNumericUpDown.Value)
                    {
                        writeBuySkip("트레이딩뷰", 종목코드, 종목명, "트레이딩뷰 분할매수 최대한도를 초과 하였습니다.[매입금액:$" + FmtAmt(매입금액) + "][최대한도:$" + FmtAmt(tvMaxNumericUpDown.Value) + "]");
                        return 1;
                    }
                    // The count limit is reached when the stored count equals the maximum. With a
                    // maximum of 3, a stored count of 2 goes ahead and becomes 3, and the next
                    // signal is skipped.
                    if (tvMaxCountCheckBox.Checked == true && 분할매수횟수 >= (int)tvMaxCountNumericUpDown.Value)
                    {
                        writeBuySkip("트레이딩뷰", 종목코드, 종목명, "트레이딩뷰 분할매수 최대횟수를 초과 하였습니다.[매수횟수:" + 분할매수횟수.ToString() + "][최대횟수:" + ((int)tvMaxCountNumericUpDown.Value).ToString() + "]");
                        return 1;
                    }

                    분할매수횟수++;
                    분할진입여부 = true;
                }
                else
                {
                    // 미보유(신규 매수)
                    if (tvReBuyCheckBox.Checked == true)
                    {
                        // tvBuyItemList holds every ticker bought through signals and is filled
                        // only on successful orders below. With the re-buy option on, a ticker
                        // that was bought and later sold is not bought again.
                        bool 매수했던종목 = tvBuyItemList.Exists(o => 종목코드.Equals(o.itemCode));
                        if (매수했던종목)
                        {
                            writeBuySkip("트레이딩뷰", 종목코드, 종목명, "당일 매수했던 종목입니다.(매도후 재매수 안함 설정)");
                            return 1;
                        }
                    }

                    // Counts every row in the holdings grid as a held stock, so a new ticker is
                    // refused once the row count reaches the maximum.
                    if (stockDataGridView.RowCount >= (int)totalCountNumericUpDown.Value)
                    {
                        writeBuySkip("트레이딩뷰", 종목코드, 종목명, "최대종목수를 초과 하였습니다.[최대종목수:" + ((int)totalCountNumericUpDown.Value).ToString() + "][보유종목수:" + stockDataGridView.RowCount.ToString() + "]");
                        return 1;
                    }
                }

                // Catches a zero or negative amount from the label, the fixed control or the
                // percent result before the division below.
                if (진입금액 <= 0 || 주문가격 <= 0)
                {
                    writeBuySkip("트레이딩뷰", 종목코드, 종목명,
                        "매수금액 또는 주문가격이 0 입니다.[매수금액:$" + FmtAmt(진입금액) + "][주문가격:$" + FmtPrice(주문가격) + "]");
                    return 1;
                }

                // 수량 계산 (소수 달러 단가 처리 — floor(금액/단가))
                int 주문수량 = oneBuyCheckBox.Checked
                               ? 1
                               : (int)Math.Floor(진입금액 / 주문가격);
                if (주문수량 <= 0)
                {
                    writeBuySkip("트레이딩뷰", 종목코드, 종목명,
                        "매수금액이 주문가격보다 작아 주문하지 않습니다.[매수금액:$" + FmtAmt(진입금액) + "][주문가격:$" + FmtPrice(주문가격) + "]");
                    return 1;
                }

                string sAccNo = accountLabel.Text;
                // The first two characters of the combo text choose the order type. Text shorter
                // than two characters throws here, lands in the catch and returns 1.
                string sHogaGb = optionBuyComboBox.Text.Substring(0, 2);
                decimal 매수주문단가 = 주문가격;
                // Code 03 sends price 0, which insertAutoDataGridView later shows as a market
                // order. Code 00 replaces the price with getLimitOrderPrice using the hoga offset.
                // Any other code keeps the signal price.
                if ("03".Equals(sHogaGb))
                {
                    매수주문단가 = 0m;
                }
                else if ("00".Equals(sHogaGb))
                {
                    매수주문단가 = getLimitOrderPrice(종목코드, 주문가격, (int)buyHogaNumericUpDown.Value);
                }

                // The literal 1 is the order type passed to SendOrder on this buy path. The sell
                // path passes 2.
                int iOrderResult = openApi.SendOrder("주식주문", sAccNo, 1, 종목코드, 주문수량, 매수주문단가, sHogaGb, "");

                CommonFunction.WriteLog("order", "[트레이딩뷰 매수주문] 결과=" + iOrderResult.ToString() + " [" + 종목코드 + "][" + 종목명 + "][수량:" + 주문수량.ToString() + "][가격:$" + FmtPrice(매수주문단가) + "][구분:" + (분할진입여부 ? "분할매수" : "신규매수") + "]");
                // Every state change below happens only when SendOrder returns 0. Nonzero results
                // only write messages.
                if (iOrderResult == 0)
                {
                    insertAutoDataGridView(분할진입여부 ? "매수주문(트레이딩뷰분할)" : "매수주문(트레이딩뷰)", 종목코드, 종목명, 매수주문단가, 주문수량);
                    DAY_BUY_COUNT++;
                    // 일반 매수시도목록(buyItemList)에도 기록(트레이딩뷰 주문 건)
                    removeBuyItemList(종목코드, 종목명);
                    buyItemList.Add(new ItemInfo(종목코드, 종목명));
                    // 당일 트레이딩뷰 재매수 판별용
                    tvBuyItemList.RemoveAll(o => 종목코드.Equals(o.itemCode));
                    tvBuyItemList.Add(new ItemInfo(종목코드, 종목명));

                    // Only split buys write back to the held row, because stockIndex points to a
                    // real row only in that branch.
                    if (분할진입여부 == true)
                    {
                        // 잔고에 분할매수 횟수 업데이트
                        stockDataGridView["잔고_트레이딩뷰매수횟수", stockIndex].Value = 분할매수횟수.ToString() ?? "";
                        stockDataGridView["잔고_구분", stockIndex].Value = "트레이딩뷰분할매수";

                        // Matches on both ticker and current account. With no matching entry, only
                        // the grid is updated, and saveOrder is still called.
                        OrderModel order = Common.orderList.Find(o => 종목코드.Equals(o.종목코드) && accountLabel.Text.Equals(o.계좌));
                        if (order != null)
                        {
                            order.구분 = "트레이딩뷰분할매수";
                            order.트레이딩뷰매수횟수 = 분할매수횟수.ToString() ?? "";
                        }
                        saveOrder();
                    }
                }
                else
                {
                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다.");
                    CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 매수요청 실패][" + 종목코드 + "][" + 종목명 + "][" + iOrderResult + "]");
                }

                // A nonzero SendOrder code passes straight to the caller, so any value other than
                // 0 means no order was placed.
                return iOrderResult;
            }
            catch (Exception e)
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]오류가 발생하였습니다.\r\n[{0}]", e.Message));
                return 1;
            }
        }


        /// <summary>
        /// Sells the whole sellable quantity of the first holdings row that matches the ticker. It
        /// returns 0 on an accepted order, the SendOrder code on a rejected one, and 1 for skips, a
        /// ticker that is not held, or exceptions. Skips run in order: excluded-from-sale flag,
        /// sell-hold time, then zero sellable quantity.
        /// </summary>
        private int sellOrderTradingView(TradingViewModel wsData)
        {
            try
            {
                string 종목코드 = wsData.ticker;
                string 종목명 = string.IsNullOrEmpty(wsData.tickername) ? 종목코드 : wsData.tickername;

                for (int i = 0; i < stockDataGridView.RowCount; i++)
                {
                    string 잔고_종목코드 = stockDataGridView["잔고_종목코드", i].Value?.ToString() ?? "";
                    if (종목코드.Equals(잔고_종목코드))
                    {
                        // 매도제외 체크
                        if (Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value))
                        {
                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문]매도제외 종목입니다.[" + 종목명 + "]");
                            return 1;
                        }

                        // 매도보류
                        if (delaySellCheckBox.Checked == true)
                        {
                            // Colons are stripped, so "14:30" becomes "1430" before IsTimeReached.
                            // "-" or an empty cell means no hold is set, and the hold applies only
                            // while the delay option is checked.
                            string 잔고_매도보류 = (stockDataGridView["잔고_매도보류", i].Value?.ToString() ?? "").Replace(":", "");
                            if (!"-".Equals(잔고_매도보류) && !String.IsNullOrEmpty(잔고_매도보류) && IsTimeReached(잔고_매도보류) == false)
                            {
                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문]매도보류 시간입니다.[" + 종목명 + "]");
                                return 1;
                            }

                        }

                        // 매도가능수량 0 이면 매도 X
                        int 잔고_가능수량 = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                        // After a successful sell this cell is set to "0" below, so a repeated
                        // close signal stops here until the grid is refreshed with a new quantity.
                        if (잔고_가능수량 <= 0)
                        {
                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문]매도 가능수량이 없습니다.(매도주문 진행중)[" + 종목명 + "]");
                            return 1;
                        }


                        //======================================
                        // 키움API 매도주문 실행
                        //======================================
                        string sAccNo = accountLabel.Text;
                        // Uses the same price rule as the buy: 03 sends 0, 00 goes through
                        // getLimitOrderPrice with the sell offset, and any other code keeps the
                        // signal price.
                        string sHogaGb = optionSellComboBox.Text.Substring(0, 2);
                        decimal 매도주문단가 = getTradingViewPrice(wsData);
                        if ("03".Equals(sHogaGb))
                        {
                            매도주문단가 = 0m;
                        }
                        else if ("00".Equals(sHogaGb))
                        {
                            매도주문단가 = getLimitOrderPrice(종목코드, 매도주문단가, (int)sellHogaNumericUpDown.Value);
                        }

                        // The full sellable quantity from the grid is sent in one order.
                        int iOrderResult = openApi.SendOrder("매도주문", sAccNo, 2, 종목코드, 잔고_가능수량, 매도주문단가, sHogaGb, "");

                        if (iOrderResult == 0)
                        {
                            // The order model and the grid are both zeroed, so neither source
                            // shows shares available while this sell is pending.
                            OrderModel order = Common.orderList.Find(o => 종목코드.Equals(o.종목코드) && sAccNo.Equals(o.계좌));
                            if (order != null)
                            {
                                order.매매가능수량 = "0";
                            }
                            stockDataGridView["잔고_가능수량", i].Value = "0";
                            stockDataGridView["잔고_구분", i].Value = "트레이딩뷰청산";
                            insertAutoDataGridView("매도주문(트레이딩뷰)", 종목코드, 종목명, 매도주문단가, 잔고_가능수량);

                        }
                        else
                        {
                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                            CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 매도요청 실패][" + 종목코드 + "][" + 종목명 + "][" + iOrderResult + "]");
                        }

                        // Returning inside the loop means only the first matching row is ever
                        // handled.
                        return iOrderResult;
                    }
                }
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "[트레이딩뷰 주문]매도신호 수신하였으나 보유종목이 아닙니다.[" + 종목코드 + "][" + 종목명 + "]");
                return 1;
            }
            catch (Exception e)
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, string.Format("[트레이딩뷰 주문]오류가 발생하였습니다.\r\n[{0}]", e.Message));
                return 1;
            }
        }


        /**
         * 트레이딩뷰 설정 값 로딩
         */
        private void loadTradingViewConfig(ConfigModel c)
        {
            try
            {
                // 트레이딩뷰 설정 값 로딩
                if (c.autoTradingBuyCheckBox != null)
                {
                    autoTradingBuyCheckBox.Checked = Convert.ToBoolean(c.autoTradingBuyCheckBox);
                }
                if (c.autoTradingSellCheckBox != null)
                {
                    autoTradingSellCheckBox.Checked = Convert.ToBoolean(c.autoTradingSellCheckBox);
                }

                // 분할매수 제어
                if (c.tvDivideCheckBox != null)
                {
                    tvDivideCheckBox.Checked = Convert.ToBoolean(c.tvDivideCheckBox);
                }
                if (c.tvRadioButton1 != null)
                {
                    tvRadioButton1.Checked = Convert.ToBoolean(c.tvRadioButton1);
                }
                if (c.tvRadioButton2 != null)
                {
                    tvRadioButton2.Checked = Convert.ToBoolean(c.tvRadioButton2);
                }

                // 금액 제한
                if (c.tvMaxCheckBox != null)
                {
                    tvMaxCheckBox.Checked = Convert.ToBoolean(c.tvMaxCheckBox);
                }
                if (c.tvMaxCountCheckBox != null)
                {
                    tvMaxCountCheckBox.Checked = Convert.ToBoolean(c.tvMaxCountCheckBox);
                }
                // 재매수
                if (c.tvReBuyCheckBox != null)
                {
                    tvReBuyCheckBox.Checked = Convert.ToBoolean(c.tvReBuyCheckBox);
                }

                // 숫자 값 로딩
                setNumericValue(tvPercentNumericUpDown, c.tvPercentNumericUpDown);
                setNumericValue(tvCountNumericUpDown, c.tvCountNumericUpDown);
                setNumericValue(tvMaxNumericUpDown, c.tvMaxNumericUpDown);
                setNumericValue(tvMaxCountNumericUpDown, c.tvMaxCountNumericUpDown);

            }
            catch (Exception ex)
            {
                Console.WriteLine("loadTradingViewConfig 오류: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the control only for text that parses. Blank or unparsable text leaves the current
        /// value. NumberStyles.Any also accepts thousands separators and currency symbols.
        /// </summary>
        private void setNumericValue(NumericUpDown control, string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;

            decimal parsedValue;
            if (!decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out parsedValue)) return;

            // 범위 초과되는 값 방지
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, parsedValue));
        }

        /// <summary>
        /// Posts the approval-key data with a 5-second timeout and puts the reply in USER_MEMBER.
        /// Result code "0000" enables the buttons (only while not trading), fills the period labels
        /// and may start login or trading. Any other code disables the buttons and clears
        /// isTrading. A timeout, network error or bad JSON ends in the catch and sets the status to
        /// disconnected. A null deserialize result also lands there, through resultCode.
        /// </summary>
        private async void requestGetApproveKeyValid(HttpContent sendData)
        {
            updateMangoStatus("connecting");
            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(5);
                    var url = Constants.GET_APPROVE_KEY_VALID_URL;

                    using (var response = await httpClient.PostAsync(url, sendData))
                    {
                        using (HttpContent content = response.Content)
                        {
                            var result = await content.ReadAsStringAsync();

                            Console.Out.WriteLine("requestUserInfo=========" + result);

                            USER_MEMBER = JsonConvert.DeserializeObject<MemberModel>(result);

                            if ("0000".Equals(USER_MEMBER.resultCode))
                            {
                                if (isTrading == false)
                                {
                                    loginButton.Enabled = true;
                                    requestButton.Enabled = true;
                                    startButton.Enabled = true;
                                    allSellStockButton.Enabled = true;
                                }

                                periodStartLabel.Text = USER_MEMBER.startDate;
                                periodEndLabel.Text = USER_MEMBER.endDate;
                                periodTermLabel.Text = USER_MEMBER.remainDays;
                                periodApproveLabel.Text = USER_MEMBER.approveYnName;
                                approveDescLabel.Text = USER_MEMBER.approveDesc;

                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                CommonFunction.WriteMessage(messagTextBox, "[프로그램 인증완료] 정상적인 한결시스템 인증키 입니다.");
                                updateMangoStatus("connected");

                                // 인증키 정상, 로그인 전이면 → 로그인 자동 시작
                                if (autoStartCheckBox.Checked && !Common.isLogin)
                                {
                                    loginExchange();
                                }
                                // 인증키 정상, 자동매매 OFF 상태면 → 자동매매시작
                                else if (autoStartCheckBox.Checked && !isTrading)
                                {
                                    startCondition();
                                }
                            }
                            else
                            {
                                loginButton.Enabled = false;
                                requestButton.Enabled = false;
                                startButton.Enabled = false;
                                stopButton.Enabled = false;
                                isTrading = false;
                                allSellStockButton.Enabled = false;

                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                CommonFunction.WriteMessage(messagTextBox, "한결시스템 인증키가 유효하지 않습니다.");
                                CommonFunction.WriteMessage(messagTextBox, "인증키를 등록하시거나 서비스 연장신청 하시기 바랍니다.");
                                updateMangoStatus("invalid");

                                // BeginInvoke queues the tab switch and warning box on the UI
                                // thread, so this method goes on and finishes before the box
                                // appears.
                                this.BeginInvoke(new Action(() =>
                                {
                                    tabControl3.SelectedTab = 인증키등록;
                                    MessageBox.Show(
                                        this,
                                        "한결시스템 인증키가 유효하지 않습니다.\r\n인증키를 등록하시거나 서비스 연장신청 하시기 바랍니다.",
                                        "",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }));

                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, string.Format("서버접속 오류가 발생하였습니다.\r\n[{0}]", e.Message));
                updateMangoStatus("disconnected");
            }
        }

        /// <summary>
        /// Sends a GET to the given URL and prints only the response content headers to the
        /// console. The body is never read.
        /// </summary>
        static async void GetRequest(string url)
        {
            using (var httpClient = new HttpClient())
            {
                using (var response = await httpClient.GetAsync(url))
                {
                    using (HttpContent content = response.Content)
                    {
                        Console.WriteLine(content.Headers);
                    }
                }

            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
        }

        // True from the first idle of the program's message loop until the form closes.
        // Application.MessageLoop is read only here: Mono clears it when any message box's own
        // loop ends, while the program's loop goes on.
        private bool messageLoop;

        /// <summary>
        /// Unsubscribing first makes this handler run on the first idle only. It records
        /// messageLoop before calling successVersionCheck and then the version check.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle; // 한 번만 실행
            messageLoop = Application.MessageLoop;
            successVersionCheck();
            checkVersionOnStartup();
        }

        // 시작 시 버전 조회 → 새 버전 있으면 업데이트 안내 표시
        private async void checkVersionOnStartup()
        {
            try
            {
                // The reported app version is Constants.APP_VERSION, so the server's versionCheck
                // result is for this build.
                var version = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("programId", Constants.PROGRAM_ID),
                    new KeyValuePair<string, string>("appVersion", Constants.APP_VERSION),
                    new KeyValuePair<string, string>("appType", "WINDOW"),
                });

                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(5);
                    using (var response = await httpClient.PostAsync(Constants.CHECK_APP_VERSION_URL, version))
                    using (HttpContent content = response.Content)
                    {
                        var result = await content.ReadAsStringAsync();
                        SystemInfo systemInfo = new SystemInfo(result);

                        if ("0000".Equals(systemInfo.resultCode) && "N".Equals(systemInfo.versionCheck))
                        {
                            var appVer = systemInfo.appVersion;
                            _updateNotice = "   ★ 새버전 v_" + appVer + " 업데이트 가능";

                            updateButton.Text = "★ 업데이트";
                            updateButton.BackColor = Color.FromArgb(195, 210, 222); // 연회색(하늘빛)
                            updateConnectionStatus();
                        }
                    }
                }
            }
            catch
            {
                // 조회 실패 시 조용히 무시
            }
        }

        /// <summary>
        /// Keeps onceAmountLabel, which buyOrderTradingView reads as the new-buy amount, in step
        /// with the buy-type radios. Only the control for the chosen mode stays enabled. With
        /// neither radio checked, nothing changes.
        /// </summary>
        private void setOnceAmount()
        {
            // 1회 매수금액
            if (buyTypeRadioButton1.Checked)
            {
                onceAmountNumericUpDown.Enabled = true;
                onceRateAmountNumericUpDown.Enabled = false;

                decimal 총매수금액1 = onceAmountNumericUpDown.Value;

                // UI 업데이트
                onceAmountLabel.Text = FmtAmt(총매수금액1);
                return;
            }


            // 1회 매수금액비율
            if (buyTypeRadioButton2.Checked)
            {
                onceAmountNumericUpDown.Enabled = false;
                onceRateAmountNumericUpDown.Enabled = true;

                // 일반 금액 계산
                decimal 총계좌매수금액 = ToDec(amountLabel4.Text);
                decimal 총매수금액 = onceRateAmountNumericUpDown.Value;

                // 총 매수금액 × 비율 (달러 2자리)
                decimal 일반금액계산 = Math.Floor(총계좌매수금액 * 총매수금액) / 100;

                // UI 업데이트
                onceAmountLabel.Text = FmtAmt(일반금액계산);
            }
        }


        /// <summary>
        /// A radio switch raises this for both the unchecked and the newly checked button. The
        /// early return keeps only the checked one, so setOnceAmount runs once per switch.
        /// </summary>
        public void buyTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked) return;

            setOnceAmount();
        }



        private void onceRateAmountNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            setOnceAmount();
        }

        private void toolTipShowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (toolTipShowCheckBox.Checked == true)
            {
                toolTip1.Active = true;
            }
            else
            {
                toolTip1.Active = false;
            }
        }

        /// <summary>
        /// Logs one placed order in three places: a new top row in the auto-order grid, the message
        /// box, and sendTelegramMessage. An amount of 0 is shown as a market order, which matches
        /// the 03 order type. Labels containing "매도" are checked first and shown in red, labels
        /// containing "매수" in blue, and any other label keeps the default color.
        /// </summary>
        private void insertAutoDataGridView(String 구분, String 종목코드, String 종목명, decimal 금액, int 수량)
        {
            autoDataGridView.Rows.Insert(0);
            autoDataGridView["자동_구분", 0].Value = 구분;
            autoDataGridView["자동_시간", 0].Value = DateTime.Now.ToString("HH:mm:ss");
            autoDataGridView["자동_종목명", 0].Value = 종목명;
            autoDataGridView["자동_종목코드", 0].Value = 종목코드;
            autoDataGridView["자동_금액", 0].Value = FmtPrice(금액);
            autoDataGridView["자동_수량", 0].Value = string.Format("{0:N0}", 수량);

            if (구분.Contains("매도"))
            {
                autoDataGridView["자동_구분", 0].Style.ForeColor = Color.Red;
            }
            else if (구분.Contains("매수"))
            {
                autoDataGridView["자동_구분", 0].Style.ForeColor = Color.Blue;
            }

            autoDataGridView.ClearSelection();

            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "[구분]" + 구분);
            CommonFunction.WriteMessage(messagTextBox, "[종목코드]" + 종목코드);
            CommonFunction.WriteMessage(messagTextBox, "[종목명]" + 종목명);
            CommonFunction.WriteMessage(messagTextBox, "[주문수량]" + string.Format("{0:N0}", 수량) + " 주");
            if (금액 == 0)
            {
                CommonFunction.WriteMessage(messagTextBox, "[주문금액]시장가");
            }
            else
            {
                CommonFunction.WriteMessage(messagTextBox, "[주문가격]$" + FmtPrice(금액));
            }

            string telebotMsg = "";
            telebotMsg += "[구분]" + 구분 + "\n";
            telebotMsg += "[종목코드]" + 종목코드 + "\n";
            telebotMsg += "[종목명]" + 종목명 + "\n";
            telebotMsg += "[주문수량]" + string.Format("{0:N0}", 수량) + " 주\n";
            if (금액 == 0)
            {
                telebotMsg += "[주문금액]시장가\n";
            }
            else
            {
                telebotMsg += "[주문가격]$" + FmtPrice(금액) + "\n";
            }

            sendTelegramMessage(telebotMsg);
        }

        private void onceAmountNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            setOnceAmount();
        }

        private void 업데이트ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the main form stays blocked until the update form closes,
            // and the new form is kept in updateForm.
            updateForm = new UpdateForm();
            updateForm.StartPosition = FormStartPosition.CenterParent;
            updateForm.ShowDialog();
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, then on Yes calls allSellStock("전체종목매도"), writes a
        /// message and sends a note through sendTelegramMessage. The message tells the user that
        /// rows marked excluded from sale are not sold.
        /// </summary>
        private void allSellStockButton_Click(object sender, EventArgs e)
        {
            using (new CenterWinDialog(this))
            {
                String message = "";
                message += "잔고에 있는 전체종목 매도를 실행 하시겠습니까 ? ";
                message += "\n\r(매도제외 체크한 종목은 매도되지 않습니다.) ";
                DialogResult result = MessageBox.Show(message, "수동매도(전체)", MessageBoxButtons.YesNo);
                // The messageLoop check keeps the sell from running when the program's message
                // loop is not running.
                if (result == DialogResult.Yes && messageLoop)
                {
                    allSellStock("전체종목매도");


                    CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox, "전체종목매도가 실행되었습니다.");
                    sendTelegramMessage("전체종목매도가 실행되었습니다. ");
                }
            }
        }

        /// <summary>
        /// Writes a skipped buy with its reason to both the message box and the order log, so a
        /// refused signal can still be traced afterwards.
        /// </summary>
        private void writeBuySkip(string 구분, string 종목코드, string 종목명, string 사유)
        {
            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(messagTextBox, "[" + 구분 + " 주문]매수신호 수신 - 주문 안함 : " + 사유);
            CommonFunction.WriteMessage(messagTextBox, "[" + 종목코드 + "][" + 종목명 + "]");
            CommonFunction.WriteLog("order", "[" + 구분 + " 매수안함] " + 사유 + " [" + 종목코드 + "][" + 종목명 + "]");
        }

        private void removeBuyItemList(string 종목코드, string 종목명)
        {
            // Walking backward keeps RemoveAt from shifting entries not yet visited, so every copy
            // of the ticker is removed. For [A, B, A], removing A takes index 2 and then index 0.
            for (int i = buyItemList.Count - 1; i >= 0; i--)
            {
                ItemInfo info = buyItemList[i];
                if (종목코드.Equals(info.itemCode))
                {
                    Console.WriteLine("[removeBuyItemList 빼준다][" + 종목코드 + " 주문요청][" + 종목명 + "]");
                    buyItemList.RemoveAt(i);
                }
            }
        }
    }
}
