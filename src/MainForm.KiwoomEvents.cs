/*
 * Handles the form's button clicks, the login check and the brokerage callbacks, and turns each
 * into screen updates on the main form. The show/hide buttons capture what the user typed before
 * they re-mask the token or chat id. loginExchange checks that both keys are present before it
 * connects, and updateConnectionStatus shows the login state. The callbacks fill the condition
 * combo boxes, add a row to the captured-stock grid for each condition hit, and update the buy
 * list, the order grid and the account queries when orders are filled. Real-time condition hits
 * first fetch price data asynchronously, then switch back to the UI thread.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        private void btnViewToken_Click(object sender, EventArgs e)
        {
            // A read-only box holds masked text, so the field is refreshed only while the box is
            // editable, which is when it holds the real typed value.
            if (!telegramTokenTextBox.ReadOnly)
            {
                _tokenValue = telegramTokenTextBox.Text;
            }

            // The button caption is the only record of the current mask state: a caption of "숨기기"
            // means the key is shown now, so the negation below toggles it.
            bool isKeyVisible = btnViewToken.Text == "숨기기";
            // Token and chat id pass different showStart/showEnd values, so each field keeps a
            // different part visible while masked.
            ApplyKeyMask(telegramTokenTextBox, btnViewToken, _tokenValue, !isKeyVisible, showStart: 10, showEnd: 0);
        }

        private void btnViewChatId_Click(object sender, EventArgs e)
        {
            if (!telegramChatIdTextBox.ReadOnly)
            {
                _chatIdValue = telegramChatIdTextBox.Text;
            }

            bool isKeyVisible = btnViewChatId.Text == "숨기기";
            // Same toggle as the token button, but with its own showStart/showEnd pair.
            ApplyKeyMask(telegramChatIdTextBox, btnViewChatId, _chatIdValue, !isKeyVisible, showStart: 0, showEnd: 4);
        }

        private async void loginExchange()
        {
            // The stored key fields are used rather than the text boxes, so a masked display does
            // not affect what is sent.
            string apiKey = _apiKeyValue.Trim();
            string secretKey = _secretKeyValue.Trim();

            if (string.IsNullOrEmpty(apiKey))
            {
                // BeginInvoke queues the warning and does not wait for it, so the checkbox is
                // unchecked and the method returns before the dialog closes.
                this.BeginInvoke(new Action(() =>
                {


                    MessageBox.Show(this, "키움증권 'API KEY'를 입력 하셔야 합니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }));


                // Clearing auto start keeps a missing key from leading into a start attempt that
                // would fail.
                autoStartCheckBox.Checked = false;

                return;
            }
            if (string.IsNullOrEmpty(secretKey))
            {
                this.BeginInvoke(new Action(() =>
                {

                    MessageBox.Show(this, "키움증권 'SECRET KEY'를 입력 하셔야 합니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }));


                // Same early exit as the API key check: no connection is made until both keys are
                // non-empty after trimming.
                autoStartCheckBox.Checked = false;

                return;
            }
            



            CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
            CommonFunction.WriteMessage(this.messagTextBox, "pelnevex 서버에 접속중입니다.");

            // Connection is started only after both keys passed the checks above.
            this.connectMango();

            

        }

        private void updateConnectionStatus()
        {
            // 비동기 작업이 완료된 후 UI 스레드에서 실행
            if (this.InvokeRequired)
            {
                // Re-enters itself on the UI thread, because label and title updates must run on
                // the thread that owns the controls.
                this.Invoke(new Action(this.updateConnectionStatus));
                return;
            }

            // The account suffix shows only for profile 2 and up, so a single-profile setup keeps
            // the plain title.
            string idxStr = Constants.ProfileIndex > 1 ? $" [계정 {Constants.ProfileIndex}]" : "";
            if (Common.isLogin)
            {
                connectionStatusLabel.Image = _imgGreen;
                connectionStatusLabel.Text = "키움 연결됨";
                this.Text = Constants.PROGRAM_ALIAS + idxStr + _updateNotice;

            }
            else
            {
                connectionStatusLabel.Image = _imgRed;
                connectionStatusLabel.Text = "키움 미연결";
                // The title is built the same way in both branches; only the status image and
                // label text depend on the login state.
                this.Text = Constants.PROGRAM_ALIAS + idxStr + _updateNotice;

            }


        }


        public void OnReceiveConditionData(object sender, JObject data)
        {
            RunOnUI(() =>
            {
                // A missing or non-array "data" leaves items null, which skips the grid update but
                // still reaches searchRealStock.
                JArray items = data["data"] as JArray;

                string strConditionIndex = (data["seq"])?.ToString()?.Trim() ?? "";
                string strConditionName = "";
                // An unknown seq leaves the name empty, and it then passes the filter below only
                // when one of the seven buy combo boxes has empty text.
                ConditonObject conditonObject = Common.conditionObjectList.Find(o => o.조건식번호 == strConditionIndex);
                if (conditonObject != null)
                {
                    strConditionName = conditonObject.조건식명;
                }

                if (items != null)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Skips hits whose condition is not selected in any of the seven buy combo
                        // boxes; only these hits go into the grid.
                        if (!(strConditionName.Equals(buyConditionComboBox.Text) || strConditionName.Equals(buyConditionComboBox2.Text) || strConditionName.Equals(buyConditionComboBox3.Text)
                            || strConditionName.Equals(buyConditionComboBox4.Text) || strConditionName.Equals(buyConditionComboBox5.Text) || strConditionName.Equals(buyConditionComboBox6.Text)
                            || strConditionName.Equals(buyConditionComboBox7.Text))) continue;

                        JObject item = items[i] as JObject;
                        if (item == null) continue;

                        string 종목코드 = KV.Code((item["9001"])?.ToString());
                        string 종목명 = (item["302"])?.ToString() ?? "";
                        // Math.Abs is applied to the price only, so a signed value from the feed
                        // still shows as a positive price, while the day change keeps its sign.
                        decimal 현재가 = Math.Abs(KV.M((item["10"])?.ToString()));
                        double 등락률 = KV.D((item["12"])?.ToString());
                        decimal 전일대비 = KV.M((item["11"])?.ToString());
                        long 거래량 = KV.L((item["13"])?.ToString());

                        // Caches the code-to-name pair so later lookups can find the name without
                        // another request.
                        if (!string.IsNullOrEmpty(종목명)) openApi.Rest.SetCodeNameCache(종목코드, 종목명);
                        Console.WriteLine($"[MainForm] GCNSRREQ(data) #{i} 종목코드={종목코드} 종목명={종목명} 현재가={현재가}");


                        // Each hit is inserted at row 0, so the newest hit appears on top; within
                        // one batch, item 2 ends up above item 1.
                        conditionItemDataGridView.Rows.Insert(0);
                        conditionItemDataGridView["조건종목_구분", 0].Value = "포착";
                        conditionItemDataGridView["조건종목_종목코드", 0].Value = 종목코드.Trim();
                        conditionItemDataGridView["조건종목_종목명", 0].Value = 종목명.Trim();
                        conditionItemDataGridView["조건종목_현재가", 0].Value = FmtPrice(현재가);
                        conditionItemDataGridView["조건종목_등락률", 0].Value = 등락률.ToString("F2");
                        conditionItemDataGridView["조건종목_전일대비", 0].Value = FmtPrice(전일대비);
                        conditionItemDataGridView["조건종목_거래량", 0].Value = 거래량.ToString("N0");
                        // Trading value and inclusion count are set to "0" here; this handler does
                        // not compute them.
                        conditionItemDataGridView["조건종목_거래대금", 0].Value = "0";
                        conditionItemDataGridView["조건종목_조건식", 0].Value = strConditionName;
                        conditionItemDataGridView["조건종목_시간", 0].Value = DateTime.Now.ToString("HH:mm:ss");
                        conditionItemDataGridView["조건종목_매수", 0].Value = "매수";
                        conditionItemDataGridView["조건종목_편입횟수", 0].Value = "0";
                    }
                }

                // Runs after the batch even when no row was added.
                searchRealStock();

            });
        }

        // 주문체결통보: 체결/접수/확인 처리
        public void OnReceiveOrderNotify(object sender, WsOrderNotifyData data)
        {
            RunOnUI(() =>
            {
                string 계좌번호 = data.AccNo;
                // Every notice is logged with both account numbers before filtering, so notices
                // that get skipped can still be traced.
                CommonFunction.WriteLog("order", "통보처리 계좌=[" + 계좌번호 + "] 화면계좌=[" + this.accountLabel.Text + "]"
                    + " 구분=" + data.Gubun + " 상태=" + data.OrderStatus + " 주문번호=" + data.OrderNo
                    + " 종목=" + data.StockCode + " 주문수량=" + data.OrderQty + " 체결량=" + data.FillQty
                    + " 미체결=" + data.RemainQty + " 체결가=" + data.FillPrice);

                CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");
                CommonFunction.WriteMessage(this.messagTextBox, "[주문체결통보][" + data.OrderStatusRaw + "][" + data.StockName + "][주문번호:" + data.OrderNo + "]");
                CommonFunction.WriteMessage(this.messagTextBox, "[주문수량:" + data.OrderQty + "][체결량:" + data.FillQty + "][미체결:" + data.RemainQty + "][체결가:" + data.FillPrice + "]");

                bool sameAccount = SameAccount(계좌번호, this.accountLabel.Text);
                if (!sameAccount)
                {
                    CommonFunction.WriteMessage(this.messagTextBox, "[주문체결통보] 화면 계좌와 달라 처리하지 않음 [통보:" + 계좌번호 + "][화면:" + this.accountLabel.Text + "]");
                }

                // Only notices for the displayed account whose Gubun is "0" change state; all
                // others are only logged.
                if (sameAccount && data.Gubun.Equals("0"))
                {
                    string 종목코드 = data.StockCode;
                    string 종목명 = data.StockName;

                    string 매매구분 = data.BuySellType;
                    string 매매구분명 = "";
                    string 주문상태 = data.OrderStatus;

                    string 주문수량 = data.OrderQty;
                    string 체결수량 = data.FillQty;
                    string 체결가 = data.FillPrice;

                    // An empty fill price becomes "0" so ToDec gets a number string.
                    if (string.IsNullOrEmpty(체결가)) 체결가 = "0";

                    decimal 지정매수가 = ToDec(체결가);

                    // Type "1" maps to 매도 and "2" to 매수; any other value leaves the name empty, so
                    // the grid label is just "체결".
                    if ("1".Equals(매매구분))
                    {
                        매매구분명 = "매도";
                    }
                    else if ("2".Equals(매매구분))
                    {
                        매매구분명 = "매수";
                    }

                    // 완전체결
                    if (체결수량.Length > 0)
                    {
                        // Only zero remaining quantity counts as a full fill, e.g. order 10,
                        // filled 10, remaining 0. Filled 4 with 6 remaining takes the partial-fill
                        // branch.
                        if (ToInt(data.RemainQty) == 0)
                        {
                            // The row gets the whole order quantity and the latest fill price, not
                            // the quantity of this fill.
                            insertAutoDataGridView(매매구분명 + "체결", 종목코드, 종목명, 지정매수가, ToInt(주문수량));
                            removeBuyItemList(종목코드, 종목명);

                            if (reBuyCheckBox.Checked)
                            {
                                ItemInfo itemInfo = new ItemInfo(종목코드, 종목명);
                                // With re-buy on, the stock goes back on the buy list right after
                                // removal, so it can be bought again.
                                buyItemList.Add(itemInfo);
                            }

                            // 완전체결시에만 계좌 재조회. 부분체결은 재조회하지 않음.
                            CommonFunction.WriteLog("order", "완전체결 → 계좌 재조회 " + 종목코드);
                            requestAccount();
                            requestOutstandingOrders();
                            requestDayProfit();
                        }
                        else
                        {
                            CommonFunction.WriteLog("order", "부분체결 → 재조회 안함 [체결량:" + 체결수량 + "][미체결:" + data.RemainQty + "][주문수량:" + 주문수량 + "]");
                        }
                    }
                    else
                    {
                        if ("접수".Equals(주문상태))
                        {
                            // Acceptance does not query at once; it only sets isRequestAccount.
                            isRequestAccount = true;
                        }
                        else if ("확인".Equals(주문상태))
                        {
                            if (!reBuyCheckBox.Checked)
                            {
                                // Confirmation drops the stock from the buy list unless re-buy is
                                // on, in which case it stays.
                                removeBuyItemList(종목코드, 종목명);
                            }
                        }
                    }
                }
            });
        }

        public void OnReceiveConditionList(object sender, List<WsConditionItem> items)
        {
            RunOnUI(() =>
            {
                System.Console.WriteLine("-------------------------------------------");
                System.Console.WriteLine("[OnReceiveConditionList] items=" + items.Count);
                CommonFunction.WriteMessage(this.messagTextBox, "-------------------------------------------");

                // With no conditions from the server, a single local placeholder condition is set
                // up so the rest of the flow can still run.
                if (items.Count == 0)
                {
                    // 조건식이 없으면 임시 조건식 하나로 동작
                    CommonFunction.WriteMessage(this.messagTextBox, "조건식 없음 — 조건검색 없이 동작합니다.");
                    ComboBox[] combos = { buyConditionComboBox, buyConditionComboBox2, buyConditionComboBox3, buyConditionComboBox4, buyConditionComboBox5, buyConditionComboBox6, buyConditionComboBox7, sellConditionComboBox, sellConditionComboBox2, sellConditionComboBox3 };
                    foreach (var cb in combos) { cb.Items.Clear(); cb.Items.Add(""); }
                    // The placeholder condition is added only to the first buy combo box; the
                    // other boxes hold just the blank entry.
                    string pseudoSeq = "014";
                    string pseudoName = Constants.PROGRAM_ALIAS + "_테스트";
                    Common.conditionObjectList.Add(new ConditonObject(pseudoSeq, pseudoName));
                    buyConditionComboBox.Items.Add(pseudoName);
                    if (autoStartCheckBox.Checked)
                    {
                        // The one-second delay runs off the UI thread, so BeginInvoke is needed to
                        // call startCondition back on the form.
                        System.Threading.Tasks.Task.Delay(1000).ContinueWith(_ =>
                            this.BeginInvoke((Action)(() => { startCondition(); })));
                    }
                    return;
                }

                CommonFunction.WriteMessage(this.messagTextBox, "조건식을 가져왔습니다. (" + items.Count + "개)");

                buyConditionComboBox.Items.Clear();
                buyConditionComboBox2.Items.Clear();
                buyConditionComboBox3.Items.Clear();
                buyConditionComboBox4.Items.Clear();
                buyConditionComboBox5.Items.Clear();
                buyConditionComboBox6.Items.Clear();
                buyConditionComboBox7.Items.Clear();
                sellConditionComboBox.Items.Clear();
                sellConditionComboBox2.Items.Clear();
                sellConditionComboBox3.Items.Clear();

                // Each box starts with a blank entry at index 0, which is why condition i is
                // selected as index i + 1 below.
                buyConditionComboBox.Items.Add("");
                buyConditionComboBox2.Items.Add("");
                buyConditionComboBox3.Items.Add("");
                buyConditionComboBox4.Items.Add("");
                buyConditionComboBox5.Items.Add("");
                buyConditionComboBox6.Items.Add("");
                buyConditionComboBox7.Items.Add("");

                sellConditionComboBox.Items.Add("");
                sellConditionComboBox2.Items.Add("");
                sellConditionComboBox3.Items.Add("");

                // The shared list is rebuilt from this response, so seq lookups in the other
                // handlers match the new combo contents.
                Common.conditionObjectList.Clear();

                for (int i = 0; i < items.Count; i++)
                {
                    string seq = items[i].Seq;
                    string name = items[i].Name;
                    Common.conditionObjectList.Add(new ConditonObject(seq, name));

                    this.buyConditionComboBox.Items.Add(name);
                    this.buyConditionComboBox2.Items.Add(name);
                    this.buyConditionComboBox3.Items.Add(name);
                    this.buyConditionComboBox4.Items.Add(name);
                    this.buyConditionComboBox5.Items.Add(name);
                    this.buyConditionComboBox6.Items.Add(name);
                    this.buyConditionComboBox7.Items.Add(name);
                    this.sellConditionComboBox.Items.Add(name);
                    this.sellConditionComboBox2.Items.Add(name);
                    this.sellConditionComboBox3.Items.Add(name);

                    // Restores the saved selection by name; e.g. the saved name at items[2]
                    // selects index 3. If a name occurs twice, the later one stays selected.
                    if (name.Equals(configModel.buyConditionComboBox)) this.buyConditionComboBox.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox2)) this.buyConditionComboBox2.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox3)) this.buyConditionComboBox3.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox4)) this.buyConditionComboBox4.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox5)) this.buyConditionComboBox5.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox6)) this.buyConditionComboBox6.SelectedIndex = i + 1;
                    if (name.Equals(configModel.buyConditionComboBox7)) this.buyConditionComboBox7.SelectedIndex = i + 1;
                    if (name.Equals(configModel.sellConditionComboBox)) this.sellConditionComboBox.SelectedIndex = i + 1;
                    if (name.Equals(configModel.sellConditionComboBox2)) this.sellConditionComboBox2.SelectedIndex = i + 1;
                    if (name.Equals(configModel.sellConditionComboBox3)) this.sellConditionComboBox3.SelectedIndex = i + 1;
                }

                if (autoStartCheckBox.Checked)
                {
                    // Auto start is scheduled only after the combo boxes have been filled and
                    // their saved selections restored.
                    System.Threading.Tasks.Task.Delay(1000).ContinueWith(_ => this.BeginInvoke((Action)(() => { startCondition(); })));
                }
            });
        }

        // 조건검색 실시간
        private void OnReceiveRealCondition(object sender, WsRealConditionData data)
        {
            // 종목 기본정보(현재가 등) 조회가 await 를 내포하므로 별도 비동기 핸들러로 위임
            _ = ProcessRealConditionAsync(data);
        }

        /// <summary>
        /// Unknown seqs and conditions that hasCondition rejects are dropped before any network
        /// call.
        /// </summary>
        private async Task ProcessRealConditionAsync(WsRealConditionData data)
        {
            // 조건식 seq 로 로컬 조건식 목록에서 이름 조회
            string strConditionIndex = data.CondSeq;
            ConditonObject conditionObject = Common.conditionObjectList.Find(o => o.조건식번호 == strConditionIndex);
            if (conditionObject == null) return;
            string strConditionName = conditionObject.조건식명;

            if (!hasCondition(strConditionName)) return;

            string 종목코드 = data.StockCode;
            // The master lookup runs again after the REST call when its first result equals the
            // code itself.
            string 종목명 = openApi.GetMasterCodeName(종목코드);
            decimal 현재가 = 0;
            string 등락률 = "0";
            decimal 전일대비 = 0;
            long 거래량 = 0;

            // A failed basic-info request is only logged; the hit still reaches the UI with zero
            // price, rate "0", change and volume.
            try
            {
                JObject basicRes = await openApi.Rest.GetStockBasicInfo(종목코드);
                현재가 = Math.Abs(KV.M((basicRes["cur_prc"])?.ToString()));
                // The rate is kept as a two-decimal string, so it can be passed to the UI method
                // as is.
                등락률 = KV.D((basicRes["flu_rt"])?.ToString()).ToString("F2");
                전일대비 = KV.M((basicRes["pred_pre"])?.ToString());
                거래량 = KV.L((basicRes["trde_qty"])?.ToString());
                if (종목명 == 종목코드) 종목명 = openApi.GetMasterCodeName(종목코드);
            }
            catch (Exception ex) { Console.WriteLine("[ProcessRealCondition] GetStockBasicInfo 오류: " + ex.Message); }

            // UI 갱신 (Invoke)
            if (this.InvokeRequired)
            {
                // After the await, execution may not be on the UI thread, so the UI step is queued
                // with BeginInvoke and not run here directly.
                this.BeginInvoke(new Action(() =>
                {
                    ProcessRealConditionUi(data, conditionObject, strConditionName, 종목코드, 종목명, 현재가, 등락률, 전일대비, 거래량);
                }));
            }
            else
            {
                ProcessRealConditionUi(data, conditionObject, strConditionName, 종목코드, 종목명, 현재가, 등락률, 전일대비, 거래량);
            }
        }
    }
}
