/*
 * Handles manual buying from the condition-search grid, sends buy orders through the Kiwoom Open
 * API, registers held and condition-matched stock codes for real-time data, logs API messages, and
 * blinks the status lights. A click in the condition grid works out a buy amount, turns it into a
 * quantity, asks for confirmation and hands the order to buyStock. buyStock picks the price from
 * the order-type prefix and sends the order. On success it records the order, counts it and moves
 * the code from condition tracking into buyItemList. searchRealStock joins the codes of both grids
 * into one semicolon-separated registration call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        private void conditionItemDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column index 1 act; RowIndex -1 is the header row, so header clicks
            // are ignored.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                var idx = e.RowIndex;
                string code = conditionItemDataGridView["조건종목_종목코드", idx].Value.ToString();
                string name = conditionItemDataGridView["조건종목_종목명", idx].Value.ToString();
                string cnd_name = conditionItemDataGridView["조건종목_조건식", idx].Value.ToString();
                decimal nowPrice = ToDec(conditionItemDataGridView["조건종목_현재가", idx].Value);

                // A price of zero or less means there is no usable quote; returning here also
                // keeps the division at the quantity step from dividing by zero.
                if (nowPrice <= 0)
                {
                    return;
                }

                decimal buyAmount = 0;
                int nQty = 0;

                // When the once-amount box is checked, every condition uses the same amount and
                // the per-condition lookup is skipped.
                if (useOnecAmoutCheckBox.Checked)
                {
                    buyAmount = ToDec(onceAmountLabel.Text);
                }
                else
                {
                    // Find returns the first condition with this exact name, or null, which falls
                    // back to the once amount. If the name matches none of the seven buy-condition
                    // combo boxes, buyAmount stays 0.
                    var findCondition = Common.conditionObjectList.Find(o => o.조건식명.Equals(cnd_name));

                    if (findCondition == null)
                    {
                        buyAmount = ToDec(onceAmountLabel.Text);
                    }
                    else
                    {
                        //조건식에 따른 매수 금액 결정
                        if (findCondition.조건식명.Equals(buyConditionComboBox.Text))
                            buyAmount = buyCondAmountNumericUpDown.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox2.Text))
                            buyAmount = buyCondAmountNumericUpDown2.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox3.Text))
                            buyAmount = buyCondAmountNumericUpDown3.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox4.Text))
                            buyAmount = buyCondAmountNumericUpDown4.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox5.Text))
                            buyAmount = buyCondAmountNumericUpDown5.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox6.Text))
                            buyAmount = buyCondAmountNumericUpDown6.Value;
                        else if (findCondition.조건식명.Equals(buyConditionComboBox7.Text))
                            buyAmount = buyCondAmountNumericUpDown7.Value;
                    }
                }

                nQty = 0;

                //매수수량 계산
                if (oneBuyCheckBox.Checked)
                {
                    // The one-share option overrides the amount, so a single share is bought even
                    // when buyAmount is 0 or below the price.
                    nQty = 1;
                }
                else
                {
                    // Example: buyAmount 1000 and nowPrice 300 give 3.33, floored to 3 shares. An
                    // amount below the price floors to 0, and no order is sent.
                    nQty = (int)Math.Floor(buyAmount / nowPrice);
                }
                using (new CenterWinDialog(this))
                {
                    // The dialog shows the amount, not the computed quantity, so a Yes can still
                    // end with no order when nQty is 0.
                    if (MessageBox.Show("" + "해당종목을 매수 하시겠습니까 ? " +
                                              "\n\r\n\r" + "종목명 : " + name +
                                              "\n\r" + "매수금액 : $" + FmtAmt(buyAmount), "수동매수",
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Logging and ordering only happen while the program's message loop runs
                        // (messageLoop), so a confirmation answered after the form closed sends nothing.
                        if (messageLoop)
                        {
                            CommonFunction.WriteMessage(messagTextBox,
                                "-------------------------------------------");
                            CommonFunction.WriteMessage(messagTextBox,
                                "[수동매수][" + name + "]");

                            // With zero shares the manual-buy header is still logged, but buyStock
                            // is not called.
                            if (nQty > 0)
                            {
                                //주식 매수 요청
                                buyStock("수동매수", code, nowPrice, nQty);
                            }
                        }
                    }
                }
            }
        }

        private void buyStock(string orderType, string stockCode, decimal nowPrice, int nQty)
        {
            string name = openApi.GetMasterCodeName(stockCode);

            var accountNumber = accountLabel.Text;
            // The first two characters of the order-option text are taken as the Kiwoom price-type
            // code that is passed to SendOrder.
            var hogaGb = optionBuyComboBox.Text.Substring(0, 2);
            decimal price = nowPrice;

            if (nQty > 0) {
                if ("03".Equals(hogaGb)) // 03 : 시장가, 시장가의 경우 가격 0을 세팅해서 주문
                {
                    // Codes other than "03" and "00" keep the current price unchanged.
                    price = 0;
                }
                else if ("00".Equals(hogaGb)) // 00 : 지정가, 지정가의 경우 가격 N틱 아래로 주문
                {
                    price = getLimitOrderPrice(stockCode, price, (int)buyHogaNumericUpDown.Value);
                }

                // A return value of 0 means the API accepted the request; any other value goes to
                // the failure log below.
                int result = openApi.SendOrder("주식주문", accountNumber, 1, stockCode, nQty, price, hogaGb, "");

                if (result == 0)
                {
                    // The recorded price is the one actually sent: 0 for market orders, or the
                    // tick-adjusted limit price.
                    insertAutoDataGridView(orderType, stockCode, name, price, nQty);
                    // Only accepted submissions raise the daily buy count; failed sends leave it
                    // unchanged.
                    DAY_BUY_COUNT++;
                    // 조건종목 추적에서 해당 종목 삭제
                    removeBuyItemList(stockCode, name);

                    // The code leaves condition tracking before it is added to buyItemList, so
                    // each success moves it from one list to the other.
                    ItemInfo item = new ItemInfo(stockCode, name);
                    buyItemList.Add(item);
                }
                else
                {
                    CommonFunction.WriteMessage(messagTextBox,
                        "-------------------------------------------");
                    CommonFunction.WriteMessage(messagTextBox,
                        "자동주문 매수주문이 실패하였습니다.");
                    // The raw API result code is written to the log so the failure reason can be
                    // looked up.
                    CommonFunction.WriteMessage(messagTextBox,
                        "[자동주문 매수요청 실패][" + stockCode + "][" + name +
                        "][" + result + "]");
                }
            }
        }

        /// <summary>
        /// 실시간 종목 조회 함수
        /// </summary>
        private void searchRealStock()
        {
            // Codes from both grids are collected first, so one registration call covers holdings
            // and condition matches.
            var stockCodes = new List<string>();
            string codeList = "";

            //보유종목 추가
            for (int i = 0; i < stockDataGridView.RowCount; i++)
            {
                var code = stockDataGridView["잔고_종목코드", i].Value.ToString();
                stockCodes.Add(code);
            }

            //조건종목 추가
            for (int i = 0; i < conditionItemDataGridView.RowCount; i++)
            {
                var code = conditionItemDataGridView["조건종목_종목코드", i].Value.ToString();
                stockCodes.Add(code);
            }

            //종목 중복 제거
            stockCodes = stockCodes.Distinct().ToList();

            // Example: codes 005930 and 000660 build "005930;000660;". The trailing semicolon is
            // stripped below to give "005930;000660".
            foreach (string code in stockCodes)
            {
                codeList = codeList + code + ";";
            }

            // Both grids empty leaves codeList empty, and no real-time registration is made.
            if (!string.IsNullOrEmpty(codeList))
            {
                if (codeList[codeList.Length - 1] == ';')
                {
                    codeList = codeList.Remove(codeList.Length - 1);
                }

                //실제 실시간 호출
                string screenNo = "0";
                // All codes go under screen number "0" with the same fixed list of real-time field
                // IDs.
                openApi.SetRealReg(codeList, "10;11;12;13;15", screenNo);
            }
        }

        public void OnReceiveMsg(Object sender, KiwoomReceiveMsgArgs e)
        {
            // Messages with an empty request name are dropped, so only replies tied to a named
            // request reach the log.
            if (!string.IsNullOrEmpty(e.sRQName))
            {
                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(messagTextBox, "키움오픈API 메시지로그...");
                CommonFunction.WriteMessage(messagTextBox, "[" + e.sRQName + "]" + e.sMsg);
            }
        }

        #region 컨트롤 이벤트 처리

        private void fireCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox redraws every display area through setAllDisplay.
            setAllDisplay();
        }

        #endregion

        #region 상태 표시등

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // Each tick flips the phase, so a light alternates between its bright and dim image. A
            // light is only animated while logged in or while the connection state is "connected";
            // otherwise its image is left as it is.
            _blinkPhase = !_blinkPhase;
            if (Common.isLogin)
                connectionStatusLabel.Image = _blinkPhase ? _imgGreenDim : _imgGreen;
            if (_mangoState == "connected")
                mangoStatusLabel.Image = _blinkPhase ? _imgBlueDim : _imgBlue;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
