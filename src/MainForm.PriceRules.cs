/*
 * Handles one real-time price tick. The tick is checked first. Then each balance-grid row with the
 * same stock code is revalued, and while trading is on, the row's state and the form's settings
 * decide whether sell or buy orders go out through openApi.SendOrder. Sell rules run in a fixed
 * order: trailing loss stop, trailing stop, take profit, profit after averaging down, staged
 * profit selling, staged loss selling, stop loss and forced liquidation. Several of these leave
 * the row loop with break. State carries between ticks in grid cells (구분, target and stop rates,
 * stage counters, 가능수량), in the matching Common.orderList entry written out by saveOrder, and in
 * the per-code lists buyWaterItemList, divideLossItemList and buyFireItemList, which keep a rule
 * from repeating for a code. After the balance rows, matching rows of the condition grid get the
 * tick's price, change and volume.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        // ── 실시간 체결/잔고 처리 ──────
        public void OnReceiveRealPrice(object sender, WsRealPriceData data)
        {
            // The whole handler body is passed to RunOnUI as one delegate, so the grid reads, rule
            // checks and orders for a tick run together inside it.
            RunOnUI(() =>
            {
                string sStockCode = data.StockCode;


                // 유효하지 않은 틱은 무시
                if (!IsValidTick(data))
                {
                    // Returning here skips both the balance grid and the condition grid, so a
                    // rejected tick changes nothing on screen.
                    return;
                }

                // The loop does not stop at the first match. If the same code sits in more than
                // one row, each row is revalued and checked in turn unless a break ends the loop.
                for (int i = 0; i < stockDataGridView.RowCount; i++)
                {
                    // A row's code cell is compared as text with the tick's code. Only exact
                    // matches go on to revaluation and the trading rules.
                    if (sStockCode.Equals(stockDataGridView["잔고_종목코드", i].Value.ToString()))
                    {
                        string sItemName = stockDataGridView["잔고_종목명", i].Value?.ToString() ?? "";
                        // A non-positive price ends the balance loop at once, so no row for this
                        // code is revalued or traded on this tick.
                        decimal currentPrice = data.현재가;
                        if (currentPrice <= 0) break;

                        // Holding and sellable quantities come from the grid, not from the tick.
                        // 가능수량 is the amount every sell rule below sends, and a sell rule zeroes
                        // or lowers it after ordering.
                        int nQuantity = ToInt(stockDataGridView["잔고_보유수량", i].Value);
                        int nPossibleQty = ToInt(stockDataGridView["잔고_가능수량", i].Value);
                        decimal purchasePrice = ToDec(stockDataGridView["잔고_매입가", i].Value);
                        decimal purchaseTotal = ToDec(stockDataGridView["잔고_매입금액", i].Value);
                        decimal commSum = ToDec(stockDataGridView["잔고_수수료합", i].Value);
                        decimal tax = ToDec(stockDataGridView["잔고_세금", i].Value);

                        // Valuation is net of the row's tax and commission. For example, 10 shares
                        // at 10,000 with tax 200 and commission 150 give 99,650, and against a
                        // purchase total of 95,000 the profit/loss is 4,650.
                        decimal netValuation = nQuantity * currentPrice - tax - commSum;
                        decimal profitLoss = netValuation - purchaseTotal;
                        // The rate is taken from only the current and purchase prices, so the tax
                        // and commission used above do not enter it. Every rule below compares
                        // this rate against its thresholds.
                        double profitRate = CalcProfitRate(currentPrice, purchasePrice);

                        // Price and amounts are written with the shared formatters, and the rate
                        // is written with two decimals. This matches the "F2" strings the trailing
                        // rules store for later parsing.
                        stockDataGridView["잔고_현재가", i].Value = FmtPrice(currentPrice);
                        stockDataGridView["잔고_평가손익", i].Value = FmtAmt(profitLoss);
                        stockDataGridView["잔고_수익률", i].Value = profitRate.ToString("F2");
                        stockDataGridView["잔고_평가금액", i].Value = FmtAmt(netValuation);

                        // Positive values turn red and negative values turn blue. At exactly zero
                        // no branch runs, so the color from an earlier tick stays.
                        if (profitLoss > 0) stockDataGridView["잔고_평가손익", i].Style.ForeColor = Color.Red;
                        else if (profitLoss < 0) stockDataGridView["잔고_평가손익", i].Style.ForeColor = Color.Blue;

                        if (profitRate > 0) stockDataGridView["잔고_수익률", i].Style.ForeColor = Color.Red;
                        else if (profitRate < 0) stockDataGridView["잔고_수익률", i].Style.ForeColor = Color.Blue;

                        // These four stage counters decide which stage of averaging down (분할매수횟수),
                        // averaging up (분할매수횟수이익), staged profit selling (분할매도횟수) and staged loss
                        // selling (분할매도횟수손실) is next.
                        int nWaterBuyCount = ToInt(stockDataGridView["잔고_분할매수횟수", i].Value);
                        int nWaterSellCount = ToInt(stockDataGridView["잔고_분할매도횟수", i].Value);
                        int nFireBuyCount = ToInt(stockDataGridView["잔고_분할매수횟수이익", i].Value);
                        int nFireSellCount = ToInt(stockDataGridView["잔고_분할매도횟수손실", i].Value);
                        // The per-row exclude flags are converted with Convert.ToBoolean. A true
                        // 매도제외 stops the sell block, and a true 매수제외 stops the buy blocks.
                        bool bSellNot = Convert.ToBoolean(stockDataGridView["잔고_매도제외", i].Value);
                        bool bBuyNot = Convert.ToBoolean(stockDataGridView["잔고_매수제외", i].Value);

                        // ── 자동매도 ──
                        if (isTrading && autoSellAllCheckBox.Checked && nPossibleQty > 0)
                        {
                            // This break leaves the whole row loop, not just the sell block. The
                            // buy blocks for this row are skipped too, and only the condition-grid
                            // update after the loop still runs.
                            if (bSellNot) break;

                            // The order price starts at the tick price, and the hoga code chosen
                            // below may replace it.
                            decimal orderPrice = currentPrice;
                            string accno = accountLabel.Text;
                            // The first two characters of the sell combo text are the hoga code
                            // sent with every sell order, so the combo text must have at least two
                            // characters.
                            string hoga = optionSellComboBox.Text.Substring(0, 2);
                            // For hoga "03" the price is sent as 0. For "00" the price is shifted
                            // by the number of ticks set in sellHogaNumericUpDown through
                            // getLimitOrderPrice. Any other code keeps the tick price.
                            if ("03".Equals(hoga)) orderPrice = 0;
                            else if ("00".Equals(hoga)) orderPrice = getLimitOrderPrice(sStockCode, orderPrice, (int)sellHogaNumericUpDown.Value);

                            // Sell delay is assumed reached unless a row says otherwise, so with
                            // the delay option off every sell rule below may run.
                            bool sellDelayReached = true;
                            if (delaySellCheckBox.Checked)
                            {
                                // Every row with this code is checked, not just row i. One row
                                // whose delay time has not arrived blocks all automatic selling
                                // for the code on this tick.
                                for (int d = 0; d < stockDataGridView.RowCount; d++)
                                {
                                    if (sStockCode.Equals(stockDataGridView["잔고_종목코드", d].Value?.ToString() ?? ""))
                                    {
                                        string delayVal = stockDataGridView["잔고_매도보류", d].Value?.ToString() ?? "";
                                        // "-" marks a row with no delay. Any other value is passed
                                        // to IsTimeReached, and the sell is held back while that
                                        // returns false.
                                        if (!"-".Equals(delayVal) && !IsTimeReached(delayVal))
                                        {
                                            sellDelayReached = false;
                                            break;
                                        }
                                    }
                                }
                            }



                            // All automatic sell rules sit inside this gate, so a pending delay
                            // suppresses the time-based forced liquidation below as well.
                            if (sellDelayReached)
                            {
                                // ── 트레일링 손실 스탑 ──
                                if (sellTypeCheckBox3.Checked)
                                {
                                    // The trailing loss stop arms when the rate falls to the start
                                    // level. It then tracks the lowest rate, with the stop set at
                                    // that low plus the stop setting.
                                    double sStartProf = (double)startProfitNumericUpDown3.Value;
                                    double sStopProf = (double)stopProfitNumericUpDown3.Value;
                                    string sSellGb = stockDataGridView["잔고_구분", i].Value.ToString();
                                    // A missing or unparsable cell leaves 0 from TryParse. A
                                    // target of 0 is what the next branch reads as "not armed".
                                    double sTargetProf = 0; double.TryParse((stockDataGridView["잔고_목표수익율손실", i].Value ?? "0").ToString(), out sTargetProf);
                                    double sStopProfBase = 0; double.TryParse((stockDataGridView["잔고_스탑기준율손실", i].Value ?? "0").ToString(), out sStopProfBase);

                                    // A non-zero target means the rule armed on an earlier tick.
                                    if (sTargetProf != 0)
                                    {
                                        // Worked example: with start -3 and stop 1.5, a rate of
                                        // -3.2 arms with target -3.20 and stop -1.70. A fall to -5
                                        // moves them to -5.00 and -3.50. A later rate of -3.4 is
                                        // above -3.50, so this branch sells.
                                        if (profitRate > sStopProfBase)
                                        {
                                            // The whole sellable quantity is sent as a sell (type
                                            // 2), at the price and hoga worked out above.
                                            int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                            if (rc == 0)
                                            {
                                                // On success the row is marked 이익청산 and both
                                                // trailing-loss cells are reset to "0", which leaves
                                                // the rule disarmed for any later position in this
                                                // row.
                                                stockDataGridView["잔고_가능수량", i].Value = "0";
                                                stockDataGridView["잔고_구분", i].Value = "이익청산";
                                                stockDataGridView["잔고_구분", i].Style.BackColor = Color.White;
                                                stockDataGridView["잔고_목표수익율손실", i].Value = "0";
                                                stockDataGridView["잔고_스탑기준율손실", i].Value = "0";
                                                saveOrder();
                                                insertAutoDataGridView("매도주문(트레일링손실스탑)", sStockCode, sItemName, orderPrice, nPossibleQty);
                                            }
                                            else
                                            {
                                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                                CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                                                CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]");
                                            }
                                            // The loop is left whether or not the order went
                                            // through, so no other rule acts on this row or on
                                            // later rows during this tick.
                                            break;
                                        }
                                        else if (profitRate < sTargetProf)
                                        {
                                            // A new low moves both the target and the stop down
                                            // with it. The stop stays the stop setting away from
                                            // the lowest rate seen.
                                            double newStop = profitRate + (double)stopProfitNumericUpDown3.Value;
                                            stockDataGridView["잔고_목표수익율손실", i].Value = profitRate.ToString("F2");
                                            stockDataGridView["잔고_스탑기준율손실", i].Value = newStop.ToString("F2");
                                            // The matching order model gets the same strings, so
                                            // the armed state persists through saveOrder and not
                                            // only in the grid.
                                            OrderModel ord = Common.orderList.Find(o => o.종목코드.Equals(sStockCode));
                                            if (ord != null) { ord.목표수익율손실 = profitRate.ToString("F2"); ord.스탑기준율손실 = newStop.ToString("F2"); }
                                            saveOrder();
                                        }
                                    }
                                    else if (profitRate <= sStartProf)
                                    {
                                        // Arming happens only while the target cell reads 0 and
                                        // the rate is at or below the start level. The row is
                                        // marked 트레일링손실 and grayed.
                                        double newStop = profitRate + (double)stopProfitNumericUpDown3.Value;
                                        stockDataGridView["잔고_구분", i].Value = "트레일링손실";
                                        stockDataGridView["잔고_목표수익율손실", i].Value = profitRate.ToString("F2");
                                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.LightGray;
                                        stockDataGridView["잔고_스탑기준율손실", i].Value = newStop.ToString("F2");
                                        OrderModel ord = Common.orderList.Find(o => o.종목코드.Equals(sStockCode));
                                        if (ord != null) { ord.구분 = "트레일링손실"; ord.목표수익율손실 = profitRate.ToString("F2"); ord.스탑기준율손실 = newStop.ToString("F2"); }
                                        saveOrder();
                                    }
                                }

                                // ── 트레일링 스탑 ──
                                if (sellTypeCheckBox2.Checked)
                                {
                                    // The trailing stop works on gains. Once armed, it tracks the
                                    // highest rate and sells when the rate drops below the stored
                                    // stop.
                                    double sStartProf = (double)startProfitNumericUpDown.Value;
                                    double sStopProf = (double)stopProfitNumericUpDown.Value;
                                    // The armed state is the 구분 text "트레일링". Any other label sends
                                    // the row to the arming check below.
                                    if (stockDataGridView["잔고_구분", i].Value.ToString().Equals("트레일링"))
                                    {
                                        // Target and stop are read back from the "F2" strings
                                        // written on earlier ticks.
                                        double sTargetProf = ToDouble(stockDataGridView["잔고_목표수익율", i].Value);
                                        double sStopProfBase = ToDouble(stockDataGridView["잔고_스탑기준율", i].Value);
                                        // Worked example: with a stop setting of -1, arming at
                                        // 5.20 gives a stop of 4.20. A rise to 6.00 lifts it to
                                        // 5.00. A rate of 4.90 is then below 5.00, and this branch
                                        // sells.
                                        if (profitRate < sStopProfBase)
                                        {
                                            int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                            if (rc == 0)
                                            {
                                                // On success the row becomes 이익청산, which also ends
                                                // the "트레일링" armed state, and the target and stop
                                                // cells are reset.
                                                stockDataGridView["잔고_가능수량", i].Value = "0";
                                                stockDataGridView["잔고_구분", i].Value = "이익청산";
                                                stockDataGridView["잔고_구분", i].Style.BackColor = Color.White;
                                                stockDataGridView["잔고_목표수익율", i].Value = "0";
                                                stockDataGridView["잔고_스탑기준율", i].Value = "0";
                                                saveOrder();
                                                insertAutoDataGridView("매도주문(트레일링스탑)", sStockCode, sItemName, orderPrice, nPossibleQty);
                                            }
                                            else
                                            {
                                                CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                                CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                                                CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]");
                                            }
                                            // As after a trailing-loss order, the row loop is left,
                                            // so no later rule sells the same quantity again.
                                            break;
                                        }
                                        else if (profitRate > sTargetProf)
                                        {
                                            // A new high raises the target, and the stop moves to
                                            // the new high plus the stop setting.
                                            stockDataGridView["잔고_목표수익율", i].Value = profitRate.ToString("F2");
                                            double newStop = profitRate + (double)stopProfitNumericUpDown.Value;
                                            stockDataGridView["잔고_스탑기준율", i].Value = newStop.ToString("F2");
                                            saveOrder();
                                        }
                                    }
                                    else if (profitRate >= sStartProf)
                                    {
                                        // Arming records the current rate as the first high and
                                        // grays the row. From the next tick the 구분 check above
                                        // takes over.
                                        stockDataGridView["잔고_구분", i].Value = "트레일링";
                                        stockDataGridView["잔고_목표수익율", i].Value = profitRate.ToString("F2");
                                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.LightGray;
                                        double newStop = profitRate + (double)stopProfitNumericUpDown.Value;
                                        stockDataGridView["잔고_스탑기준율", i].Value = newStop.ToString("F2");
                                        saveOrder();
                                    }
                                }

                                // ── 이익실현 ──
                                if (takeProfitCheckBox.Checked)
                                {
                                    // Take profit sells the whole sellable quantity once the rate
                                    // reaches the fixed level.
                                    double sTakeProf = (double)takeProfitNumericUpDown.Value;
                                    if (profitRate >= sTakeProf)
                                    {
                                        int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                        if (rc == 0)
                                        {
                                            // Only the grid cell is zeroed here, and no break
                                            // follows. Later rules in this tick still run, and
                                            // from the next tick the zero cell fails the
                                            // nPossibleQty > 0 guard.
                                            stockDataGridView["잔고_가능수량", i].Value = "0";
                                            insertAutoDataGridView("매도주문(이익실현)", sStockCode, sItemName, orderPrice, nPossibleQty);
                                        }
                                        else
                                        {
                                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                            CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                                            CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]");
                                        }
                                    }
                                }

                                // ── 분활매수이익실현 ──
                                if (waterResetBuyCheckBox.Checked && nWaterBuyCount > 0)
                                {
                                    // This rule applies only after at least one averaging-down
                                    // buy. It sells everything once the rate reaches its own
                                    // profit level.
                                    double sWaterProf = (double)waterProfitNumericUpDown.Value;
                                    if (profitRate >= sWaterProf)
                                    {
                                        int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                        if (rc == 0)
                                        {
                                            stockDataGridView["잔고_가능수량", i].Value = "0";
                                            insertAutoDataGridView("매도주문(분할매수이익실현)", sStockCode, sItemName, orderPrice, nPossibleQty);
                                        }
                                        else
                                        {
                                            CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
                                            CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다.");
                                            CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]");
                                        }
                                    }
                                }

                                // ── 분활매도 ──
                                if (divideCheckBox.Checked)
                                {
                                    // Five rising thresholds for staged profit selling. Each stage
                                    // also needs its own checkbox.
                                    double s1 = (double)divideRateNumericUpDown1.Value, s2 = (double)divideRateNumericUpDown2.Value,
                                           s3 = (double)divideRateNumericUpDown3.Value, s4 = (double)divideRateNumericUpDown4.Value, s5 = (double)divideRateNumericUpDown5.Value;
                                    // The stage counter is read again from the same 분할매도횟수 cell
                                    // that nWaterSellCount holds.
                                    int nSellCount = ToInt(stockDataGridView["잔고_분할매도횟수", i].Value);

                                    // Reset sell: once at least one profit stage has sold, a rate
                                    // that falls back under the reset level sells the rest.
                                    if (divideResetSellCheckBox.Checked && nPossibleQty > 0 && nSellCount > 0 && profitRate < (double)divideResetSellNumericUpDown.Value)
                                    {
                                        // Here the grid cell and the log line are written before
                                        // SendOrder, so both change even when rc is non-zero.
                                        stockDataGridView["잔고_가능수량", i].Value = "0";
                                        insertAutoDataGridView("매도주문(분할매도이익실현)", sStockCode, sItemName, orderPrice, nPossibleQty);
                                        int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                        if (rc != 0) { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                        // This break is reached whether the order succeeded or
                                        // not, ending the row loop for this tick.
                                        break;
                                    }

                                    if (nPossibleQty > 0)
                                    {
                                        double percent = profitRate;
                                        // The outer test only checks that some threshold is
                                        // reached. The chain below still picks at most one stage.
                                        if (percent >= s1 || percent >= s2 || percent >= s3 || percent >= s4 || percent >= s5)
                                        {
                                            int nSellQty2 = 0;
                                            // Stages advance strictly in order, one per tick:
                                            // stage k needs the counter at k-1. An unchecked stage
                                            // stops every later one. Quantity is a percent of the
                                            // whole holding, e.g. 150 shares at 30% gives 45, or a
                                            // money amount over the price, e.g. 1,000,000 / 12,300
                                            // truncates to 81.
                                            if (divideCheckBox1.Checked && percent >= s1 && nWaterSellCount == 0)
                                            { if (divideRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideCountNumericUpDown1.Value * 0.01)); else nSellQty2 = (int)(divideAmountNumericUpDown1.Value / currentPrice); nWaterSellCount = 1; }
                                            else if (divideCheckBox2.Checked && percent >= s2 && nWaterSellCount == 1)
                                            { if (divideRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideCountNumericUpDown2.Value * 0.01)); else nSellQty2 = (int)(divideAmountNumericUpDown2.Value / currentPrice); nWaterSellCount = 2; }
                                            else if (divideCheckBox3.Checked && percent >= s3 && nWaterSellCount == 2)
                                            { if (divideRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideCountNumericUpDown3.Value * 0.01)); else nSellQty2 = (int)(divideAmountNumericUpDown3.Value / currentPrice); nWaterSellCount = 3; }
                                            else if (divideCheckBox4.Checked && percent >= s4 && nWaterSellCount == 3)
                                            { if (divideRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideCountNumericUpDown4.Value * 0.01)); else nSellQty2 = (int)(divideAmountNumericUpDown4.Value / currentPrice); nWaterSellCount = 4; }
                                            else if (divideCheckBox5.Checked && percent >= s5 && nWaterSellCount == 4)
                                            { if (divideRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideCountNumericUpDown5.Value * 0.01)); else nSellQty2 = (int)(divideAmountNumericUpDown5.Value / currentPrice); nWaterSellCount = 5; }

                                            // The code is looked up in buyWaterItemList, the same
                                            // list the averaging-down buy uses. A code put there
                                            // by either rule blocks the other as well.
                                            bool notInday = true;
                                            for (int j = 0; j < buyWaterItemList.Count; j++)
                                            {
                                                ItemInfo item = buyWaterItemList[j];
                                                if (sStockCode.Equals(item.itemCode)) { notInday = false; break; }
                                            }

                                            // The single & evaluates both bool operands. The
                                            // result is the same as with &&.
                                            if (nSellQty2 > 0 & notInday)
                                            {
                                                // The stage quantity is capped at what is still
                                                // sellable. For example, 45 wanted with 30 sellable
                                                // sends 30.
                                                if (nPossibleQty < nSellQty2) nSellQty2 = nPossibleQty;
                                                ItemInfo item = new ItemInfo(sStockCode, sItemName);
                                                // The code is added to the list before the order is
                                                // sent, so a failed order also keeps this rule from
                                                // retrying the code while it stays listed.
                                                buyWaterItemList.Add(item);

                                                // Sellable quantity, label, color and stage counter
                                                // are updated ahead of the order, so the next tick
                                                // sees the new stage even if the order fails.
                                                stockDataGridView["잔고_가능수량", i].Value = (nPossibleQty - nSellQty2) + "";
                                                stockDataGridView["잔고_구분", i].Value = "매도이익";
                                                stockDataGridView["잔고_구분", i].Style.BackColor = Color.Yellow;
                                                stockDataGridView["잔고_분할매도횟수", i].Value = nWaterSellCount + "";

                                                // The order model gets the same stage, label and
                                                // remaining quantity, and saveOrder is called before
                                                // the order goes out.
                                                OrderModel ord = Common.orderList.Find(o => o.종목코드.Equals(sStockCode));
                                                if (ord != null) { ord.구분 = "분할매도이익"; ord.분할매도횟수 = nWaterSellCount + ""; ord.매매가능수량 = (nPossibleQty - nSellQty2) + ""; }
                                                saveOrder();

                                                // Only the stage quantity is sent, not the whole
                                                // sellable amount.
                                                int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nSellQty2, orderPrice, hoga, "");
                                                if (rc == 0)
                                                {
                                                    string sellGb = stockDataGridView["잔고_구분", i].Value.ToString();
                                                    // On success the remaining quantity is written
                                                    // again, this time with thousands separators.
                                                    stockDataGridView["잔고_가능수량", i].Value = string.Format("{0:N0}", (nPossibleQty - nSellQty2));
                                                    if (!"트레일링".Equals(sellGb)) { stockDataGridView["잔고_구분", i].Value = "분할익절"; stockDataGridView["잔고_구분", i].Style.BackColor = Color.Aqua; }
                                                    saveOrder();
                                                    insertAutoDataGridView("매도주문(분할매도이익" + nWaterSellCount + ")", sStockCode, sItemName, orderPrice, nSellQty2);
                                                }
                                                else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                                // After a stage order is tried, the row loop ends,
                                                // so the loss, stop-loss and forced-liquidation
                                                // rules wait for a later tick.
                                                break;
                                            }
                                        }
                                    }
                                }

                                // ── 분활매도손실 ──
                                if (divideLossCheckBox.Checked)
                                {
                                    // Five thresholds for staged selling on losses. These are
                                    // compared with <=, so each stage fires as the rate falls to
                                    // its level.
                                    double s1 = (double)divideLossRateNumericUpDown1.Value, s2 = (double)divideLossRateNumericUpDown2.Value,
                                           s3 = (double)divideLossRateNumericUpDown3.Value, s4 = (double)divideLossRateNumericUpDown4.Value, s5 = (double)divideLossRateNumericUpDown5.Value;
                                    // Loss stages count in the 분할매도횟수손실 cell, separate from the
                                    // profit stages.
                                    int nSellCount = nFireSellCount;

                                    if (nPossibleQty > 0)
                                    {
                                        double percent = profitRate;
                                        // At least one loss threshold must be reached before a
                                        // stage is chosen.
                                        if (percent <= s1 || percent <= s2 || percent <= s3 || percent <= s4 || percent <= s5)
                                        {
                                            int nSellQty2 = 0;
                                            // Stages advance in order, as on the profit side. The
                                            // quantity is a percent of the holding or a money
                                            // amount divided by the price, truncated to whole
                                            // shares.
                                            if (divideLossCheckBox1.Checked && percent <= s1 && nSellCount == 0)
                                            { if (divideLossRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideLossCountNumericUpDown1.Value * 0.01)); else nSellQty2 = (int)(divideLossAmountNumericUpDown1.Value / currentPrice); nSellCount = 1; }
                                            else if (divideLossCheckBox2.Checked && percent <= s2 && nSellCount == 1)
                                            { if (divideLossRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideLossCountNumericUpDown2.Value * 0.01)); else nSellQty2 = (int)(divideLossAmountNumericUpDown2.Value / currentPrice); nSellCount = 2; }
                                            else if (divideLossCheckBox3.Checked && percent <= s3 && nSellCount == 2)
                                            { if (divideLossRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideLossCountNumericUpDown3.Value * 0.01)); else nSellQty2 = (int)(divideLossAmountNumericUpDown3.Value / currentPrice); nSellCount = 3; }
                                            else if (divideLossCheckBox4.Checked && percent <= s4 && nSellCount == 3)
                                            { if (divideLossRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideLossCountNumericUpDown4.Value * 0.01)); else nSellQty2 = (int)(divideLossAmountNumericUpDown4.Value / currentPrice); nSellCount = 4; }
                                            else if (divideLossCheckBox5.Checked && percent <= s5 && nSellCount == 4)
                                            { if (divideLossRadioButton1.Checked) nSellQty2 = (int)(nQuantity * ((int)divideLossCountNumericUpDown5.Value * 0.01)); else nSellQty2 = (int)(divideLossAmountNumericUpDown5.Value / currentPrice); nSellCount = 5; }

                                            // Loss stages have their own list, divideLossItemList,
                                            // so they do not block or get blocked by the buy and
                                            // profit-stage rules.
                                            bool notInday = true;
                                            for (int j = 0; j < divideLossItemList.Count; j++)
                                            { ItemInfo item = divideLossItemList[j]; if (sStockCode.Equals(item.itemCode)) { notInday = false; break; } }

                                            // A stage quantity of zero, for example an amount
                                            // smaller than one share's price, sends nothing and
                                            // does not add the code to the list.
                                            if (nSellQty2 > 0 & notInday)
                                            {
                                                if (nPossibleQty < nSellQty2) nSellQty2 = nPossibleQty;
                                                ItemInfo item = new ItemInfo(sStockCode, sItemName);
                                                divideLossItemList.Add(item);
                                                // The row is marked 분할매도손실 in light coral, and the
                                                // counter is stored before the order is sent.
                                                stockDataGridView["잔고_가능수량", i].Value = (nPossibleQty - nSellQty2) + "";
                                                stockDataGridView["잔고_구분", i].Value = "분할매도손실";
                                                stockDataGridView["잔고_구분", i].Style.BackColor = Color.LightCoral;
                                                stockDataGridView["잔고_분할매도횟수손실", i].Value = nSellCount + "";
                                                OrderModel ord = Common.orderList.Find(o => o.종목코드.Equals(sStockCode));
                                                if (ord != null) { ord.구분 = "분할매도손실"; ord.분할매도횟수손실 = nSellCount + ""; ord.매매가능수량 = (nPossibleQty - nSellQty2) + ""; }
                                                saveOrder();
                                                // No break follows this order, so stop loss and
                                                // forced liquidation are still checked on the same
                                                // tick.
                                                int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nSellQty2, orderPrice, hoga, "");
                                                if (rc == 0) insertAutoDataGridView("매도주문(분할매도손실" + nSellCount + ")", sStockCode, sItemName, orderPrice, nSellQty2);
                                                else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "자동주문 매도주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                            }
                                        }
                                    }
                                }

                                // ── 손실제한 ──
                                if (stopLossCheckBox.Checked)
                                {
                                    // Stop loss sells the whole sellable quantity once the rate is
                                    // at or below the fixed limit.
                                    double sStopLoss = (double)stopLossNumericUpDown.Value;
                                    if (profitRate <= sStopLoss)
                                    {
                                        int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                        // The row loop ends only when the order succeeds. After a
                                        // failure, forced liquidation is still checked.
                                        if (rc == 0) { stockDataGridView["잔고_가능수량", i].Value = "0"; insertAutoDataGridView("매도주문(손실제한)", sStockCode, sItemName, orderPrice, nPossibleQty); break; }
                                        else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "매도주문(손실제한)이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[매도주문(손실제한) 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                    }
                                }

                                // ── 강제청산 ──
                                if (timeSellCheckBox.Checked)
                                {
                                    // Forced liquidation looks at the 강제청산 time of every row with
                                    // this code. Any one that is set and reached triggers it.
                                    bool bFired = false;
                                    for (int d = 0; d < stockDataGridView.RowCount; d++)
                                    {
                                        if (sStockCode.Equals(stockDataGridView["잔고_종목코드", d].Value?.ToString() ?? ""))
                                        {
                                            string forceVal = stockDataGridView["잔고_강제청산", d].Value?.ToString() ?? "";
                                            // "-" means no liquidation time is set. Otherwise
                                            // IsTimeReached decides.
                                            if (!"-".Equals(forceVal) && IsTimeReached(forceVal)) { bFired = true; break; }
                                        }
                                    }
                                    if (bFired)
                                    {
                                        // The whole sellable quantity is sent. On success the
                                        // grid's sellable cell is zeroed, so on later ticks the
                                        // nPossibleQty > 0 guard keeps the sell block from
                                        // running.
                                        int rc = openApi.SendOrder("매도주문", accno, 2, sStockCode, nPossibleQty, orderPrice, hoga, "");
                                        if (rc == 0) { stockDataGridView["잔고_가능수량", i].Value = "0"; insertAutoDataGridView("매도주문(강제청산)", sStockCode, sItemName, orderPrice, nPossibleQty); }
                                        else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "자동주문 매수주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[자동주문 매도요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                        // A line with the account, code, holding and hoga goes to
                                        // the console after each forced-liquidation attempt.
                                        Console.WriteLine("[OnReceiveRealData][sAccNo]" + accno + "[종목코드]" + sStockCode + "[보유수량]" + nQuantity + "[sHogaGb]" + hoga);
                                    }
                                }
                            }
                        }

                        // ── 자동매수 (물타기) ──
                        if (isTrading && autoBuyAllCheckBox.Checked && nPossibleQty > 0 && waterCheckBox.Checked)
                        {
                            // This break leaves the row loop, so the averaging-up block for this
                            // row is skipped as well.
                            if (bBuyNot) break;
                            bool notInday = true;

                            // With divideNoBuyCheckBox on, a position that has already sold a
                            // profit stage is not averaged down.
                            if (divideNoBuyCheckBox.Checked && nWaterSellCount > 0) notInday = false;

                            // If no stage below matches, the amount stays 0 and the buy condition
                            // further down fails.
                            double profitRateWater = 0; decimal buyAmount = 0;
                            // A stage is chosen by the checkbox and the buy counter, in order. The
                            // amount is either the fixed value or, with waterRadioButton1, a
                            // percent of the purchase total, e.g. 50% of 2,000,000 gives
                            // 1,000,000.
                            if (waterCheckBox1.Checked && nWaterBuyCount == 0)
                            { profitRateWater = (double)waterRateNumericUpDown1.Value; buyAmount = waterCountNumericUpDown1.Value; if (waterRadioButton1.Checked) buyAmount = purchaseTotal * (waterPercentNumericUpDown1.Value * 0.01m); }
                            else if (waterCheckBox2.Checked && nWaterBuyCount == 1)
                            { profitRateWater = (double)waterRateNumericUpDown2.Value; buyAmount = waterCountNumericUpDown2.Value; if (waterRadioButton1.Checked) buyAmount = purchaseTotal * (waterPercentNumericUpDown2.Value * 0.01m); }
                            else if (waterCheckBox3.Checked && nWaterBuyCount == 2)
                            { profitRateWater = (double)waterRateNumericUpDown3.Value; buyAmount = waterCountNumericUpDown3.Value; if (waterRadioButton1.Checked) buyAmount = purchaseTotal * (waterPercentNumericUpDown3.Value * 0.01m); }
                            else if (waterCheckBox4.Checked && nWaterBuyCount == 3)
                            { profitRateWater = (double)waterRateNumericUpDown4.Value; buyAmount = waterCountNumericUpDown4.Value; if (waterRadioButton1.Checked) buyAmount = purchaseTotal * (waterPercentNumericUpDown4.Value * 0.01m); }
                            else if (waterCheckBox5.Checked && nWaterBuyCount == 4)
                            { profitRateWater = (double)waterRateNumericUpDown5.Value; buyAmount = waterCountNumericUpDown5.Value; if (waterRadioButton1.Checked) buyAmount = purchaseTotal * (waterPercentNumericUpDown5.Value * 0.01m); }

                            // A code found in buyWaterItemList is skipped. This includes codes
                            // that the staged profit selling added.
                            for (int j = 0; j < buyWaterItemList.Count; j++)
                            { ItemInfo item = buyWaterItemList[j]; if (sStockCode.Equals(item.itemCode)) { notInday = false; break; } }

                            // Averaging down buys when the rate is at or below the chosen stage's
                            // level.
                            if (notInday && profitRate <= profitRateWater && buyAmount > 0 && isTrading)
                            {
                                string accno = accountLabel.Text;
                                string hoga = optionBuyComboBox.Text.Substring(0, 2);
                                decimal orderPrice = currentPrice;
                                // The share count rounds down, e.g. 1,000,000 / 12,300 gives 81. A
                                // result of 0 is reported through warnZeroQty instead of ordering.
                                int buyQty = (int)Math.Floor(buyAmount / currentPrice);
                                if (buyQty > 0)
                                {
                                    // The buy side uses its own combo and tick offset,
                                    // buyHogaNumericUpDown, for the hoga code and limit price.
                                    if ("03".Equals(hoga)) orderPrice = 0;
                                    else if ("00".Equals(hoga)) orderPrice = getLimitOrderPrice(sStockCode, orderPrice, (int)buyHogaNumericUpDown.Value);

                                    // Buys are sent with order type 1, and every sell call above
                                    // uses 2.
                                    int rc = openApi.SendOrder("주식주문", accno, 1, sStockCode, buyQty, orderPrice, hoga, "");
                                    if (rc == 0)
                                    {
                                        // The counter is raised and written to the grid only when
                                        // the order succeeds, which moves the next tick to the
                                        // following stage.
                                        nWaterBuyCount++;
                                        stockDataGridView["잔고_구분", i].Value = "분할매수";
                                        stockDataGridView["잔고_분할매수횟수", i].Value = nWaterBuyCount + "";
                                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.Yellow;
                                        insertAutoDataGridView("매수주문(" + profitRateWater + "%분할)", sStockCode, sItemName, orderPrice, buyQty);
                                    }
                                    else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "분할매수 매수주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[분할매수 매수요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                    // The code is listed and saved even after a failed order, so
                                    // this rule does not retry the code while it stays in the
                                    // list.
                                    ItemInfo item = new ItemInfo(sStockCode, sItemName);
                                    buyWaterItemList.Add(item);
                                    saveOrder();
                                }
                                else warnZeroQty("물타기", sStockCode, sItemName, nWaterBuyCount + 1, buyAmount, currentPrice);
                            }
                        }

                        // ── 자동매수 (불타기) ──
                        if (isTrading && autoBuyAllCheckBox.Checked && nPossibleQty > 0 && fireCheckBox.Checked)
                        {
                            // Averaging up runs after averaging down, so both can order on the
                            // same tick when their levels allow.
                            if (bBuyNot) break;
                            bool notInday = true;
                            double profitRateFire = 0; decimal buyAmount = 0;
                            // Stages are chosen by fireCheckBox1–5 and the 분할매수횟수이익 counter. The
                            // amount is fixed or a percent of the purchase total.
                            if (fireCheckBox1.Checked && nFireBuyCount == 0)
                            { profitRateFire = (double)fireRateNumericUpDown1.Value; buyAmount = fireCountNumericUpDown1.Value; if (fireRadioButton1.Checked) buyAmount = purchaseTotal * (firePercentNumericUpDown1.Value * 0.01m); }
                            else if (fireCheckBox2.Checked && nFireBuyCount == 1)
                            { profitRateFire = (double)fireRateNumericUpDown2.Value; buyAmount = fireCountNumericUpDown2.Value; if (fireRadioButton1.Checked) buyAmount = purchaseTotal * (firePercentNumericUpDown2.Value * 0.01m); }
                            else if (fireCheckBox3.Checked && nFireBuyCount == 2)
                            { profitRateFire = (double)fireRateNumericUpDown3.Value; buyAmount = fireCountNumericUpDown3.Value; if (fireRadioButton1.Checked) buyAmount = purchaseTotal * (firePercentNumericUpDown3.Value * 0.01m); }
                            else if (fireCheckBox4.Checked && nFireBuyCount == 3)
                            { profitRateFire = (double)fireRateNumericUpDown4.Value; buyAmount = fireCountNumericUpDown4.Value; if (fireRadioButton1.Checked) buyAmount = purchaseTotal * (firePercentNumericUpDown4.Value * 0.01m); }
                            else if (fireCheckBox5.Checked && nFireBuyCount == 4)
                            { profitRateFire = (double)fireRateNumericUpDown5.Value; buyAmount = fireCountNumericUpDown5.Value; if (fireRadioButton1.Checked) buyAmount = purchaseTotal * (firePercentNumericUpDown5.Value * 0.01m); }

                            // Averaging up keeps its own list, buyFireItemList, separate from the
                            // averaging-down list.
                            for (int j = 0; j < buyFireItemList.Count; j++)
                            { ItemInfo item = buyFireItemList[j]; if (sStockCode.Equals(item.itemCode)) { notInday = false; break; } }

                            // Unlike averaging down, this buys when the rate is at or above the
                            // stage level.
                            if (notInday && profitRate >= profitRateFire && buyAmount > 0 && isTrading)
                            {
                                string accno = accountLabel.Text;
                                string hoga = optionBuyComboBox.Text.Substring(0, 2);
                                decimal orderPrice = currentPrice;
                                // The share count is truncated down as above. Zero shares go to
                                // warnZeroQty with the stage number it would have been.
                                int buyQty = (int)Math.Floor(buyAmount / currentPrice);
                                if (buyQty > 0)
                                {
                                    if ("03".Equals(hoga)) orderPrice = 0;
                                    else if ("00".Equals(hoga)) orderPrice = getLimitOrderPrice(sStockCode, orderPrice, (int)buyHogaNumericUpDown.Value);

                                    // This is a buy (type 1) using the buy-side hoga and limit
                                    // price.
                                    int rc = openApi.SendOrder("주식주문", accno, 1, sStockCode, buyQty, orderPrice, hoga, "");
                                    if (rc == 0)
                                    {
                                        // A successful buy moves the averaging-up counter to the
                                        // next stage in the grid.
                                        nFireBuyCount++;
                                        stockDataGridView["잔고_구분", i].Value = "분할매수";
                                        stockDataGridView["잔고_분할매수횟수이익", i].Value = nFireBuyCount + "";
                                        stockDataGridView["잔고_구분", i].Style.BackColor = Color.Yellow;
                                        insertAutoDataGridView("매수주문(" + profitRateFire + "%분할)", sStockCode, sItemName, orderPrice, buyQty);
                                    }
                                    else { CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------"); CommonFunction.WriteMessage(messagTextBox, "분할매수 매수주문이 실패하였습니다."); CommonFunction.WriteMessage(messagTextBox, "[분할매수 매수요청 실패][" + sStockCode + "][" + sItemName + "][" + rc + "]"); }
                                    // The code is listed and saved whether or not the order went
                                    // through.
                                    ItemInfo item = new ItemInfo(sStockCode, sItemName);
                                    buyFireItemList.Add(item);
                                    saveOrder();
                                }
                                else warnZeroQty("불타기", sStockCode, sItemName, nFireBuyCount + 1, buyAmount, currentPrice);
                            }
                        }
                    }
                }

                // ── 조건종목 현재가 업데이트 ──
                for (int i = 0; i < conditionItemDataGridView.RowCount; i++)
                {
                    // Condition-grid rows are updated on every valid tick, whatever happened in
                    // the balance loop, unless the non-positive price check in the balance loop
                    // already found a match.
                    if (sStockCode.Equals(conditionItemDataGridView["조건종목_종목코드", i].Value.ToString()))
                    {
                        decimal currentPrice = data.현재가;
                        // A non-positive price ends this loop, so a bad price never reaches the
                        // condition grid.
                        if (currentPrice <= 0) break;
                        // Here the rate is the tick's own 등락율, not one computed from a purchase
                        // price.
                        double profitRate = data.등락율;
                        decimal change = data.전일대비;
                        decimal tradingAmt = data.거래대금;
                        long tradingVol = data.거래량;

                        // Price and change use the shared price formatter. Trading amount and
                        // volume are written with thousands separators.
                        conditionItemDataGridView["조건종목_현재가", i].Value = FmtPrice(currentPrice);
                        conditionItemDataGridView["조건종목_등락률", i].Value = profitRate.ToString("F2");
                        conditionItemDataGridView["조건종목_전일대비", i].Value = FmtPrice(change);
                        conditionItemDataGridView["조건종목_거래대금", i].Value = tradingAmt.ToString("N0");
                        conditionItemDataGridView["조건종목_거래량", i].Value = tradingVol.ToString("N0");
                    }
                }
            });
        }
    }
}
