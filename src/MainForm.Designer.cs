namespace SolriRa
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loginButton = new System.Windows.Forms.Button();
            this.requestButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.nameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.messagTextBox = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.stopLossNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buyConditionComboBox = new System.Windows.Forms.ComboBox();
            this.stopLossCheckBox = new System.Windows.Forms.CheckBox();
            this.takeProfitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.outstandingDataGridView = new System.Windows.Forms.DataGridView();
            this.amountLabel6 = new System.Windows.Forms.Label();
            this.amountLabel5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.amountLabel1 = new System.Windows.Forms.Label();
            this.amountLabel3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.amountLabel2 = new System.Windows.Forms.Label();
            this.amountLabel4 = new System.Windows.Forms.Label();
            this.optionBuyComboBox = new System.Windows.Forms.ComboBox();
            this.optionSellComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.totalCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.onceAmountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.saveButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.timerLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dayDataGridView = new System.Windows.Forms.DataGridView();
            this.buyResetButton = new System.Windows.Forms.Button();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.stopProfitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tralLabel2 = new System.Windows.Forms.Label();
            this.sellHogaLabel = new System.Windows.Forms.Label();
            this.sellHogaNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buyHogaLabel = new System.Windows.Forms.Label();
            this.buyHogaNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.stockDataGridView = new System.Windows.Forms.DataGridView();
            this.매수조건식 = new System.Windows.Forms.TabPage();
            this.conditionItemDataGridView = new System.Windows.Forms.DataGridView();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label32 = new System.Windows.Forms.Label();
            this.loadButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.exitButton = new System.Windows.Forms.Button();
            this.buyTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.buyTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.buyTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.waterCheckBox = new System.Windows.Forms.CheckBox();
            this.startProfitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tralLabel1 = new System.Windows.Forms.Label();
            this.takeProfitCheckBox = new System.Windows.Forms.CheckBox();
            this.자동매매 = new System.Windows.Forms.TabPage();
            this.timeSellCheckBox = new System.Windows.Forms.CheckBox();
            this.timeSellNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.delaySellCheckBox = new System.Windows.Forms.CheckBox();
            this.delaySellNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoDataGridView = new System.Windows.Forms.DataGridView();
            this.divideLabel1 = new System.Windows.Forms.Label();
            this.divideCheckBox2 = new System.Windows.Forms.CheckBox();
            this.divideCountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideCheckBox1 = new System.Windows.Forms.CheckBox();
            this.divideCountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideLabel2 = new System.Windows.Forms.Label();
            this.divideRateNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideCountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideRateNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideRateNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideCheckBox3 = new System.Windows.Forms.CheckBox();
            this.divideCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.buyConditionComboBox3 = new System.Windows.Forms.ComboBox();
            this.buyConditionComboBox2 = new System.Windows.Forms.ComboBox();
            this.sellConditionComboBox = new System.Windows.Forms.ComboBox();
            this.sellConditionComboBox2 = new System.Windows.Forms.ComboBox();
            this.sellConditionComboBox3 = new System.Windows.Forms.ComboBox();
            this.매도조건식 = new System.Windows.Forms.TabPage();
            this.conditionISellDataGridView = new System.Windows.Forms.DataGridView();
            this.buyConditionComboBox4 = new System.Windows.Forms.ComboBox();
            this.buyConditionComboBox5 = new System.Windows.Forms.ComboBox();
            this.buyConditionComboBox6 = new System.Windows.Forms.ComboBox();
            this.buyConditionComboBox7 = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.waterCheckBox1 = new System.Windows.Forms.CheckBox();
            this.waterCountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.waterRateNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.waterCheckBox2 = new System.Windows.Forms.CheckBox();
            this.waterCountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.waterRateNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.waterCheckBox3 = new System.Windows.Forms.CheckBox();
            this.waterCountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.waterRateNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.allSellDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allSellCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.일반설정 = new System.Windows.Forms.TabPage();
            this.매수매도설정 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.sep1Panel = new System.Windows.Forms.Panel();
            this.sep2Panel = new System.Windows.Forms.Panel();
            this.sep3Panel = new System.Windows.Forms.Panel();
            this.manualButton = new System.Windows.Forms.Button();
            this.autoSellCheckBox = new System.Windows.Forms.CheckBox();
            this.autoBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.profitSellCheckBox = new System.Windows.Forms.CheckBox();
            this.lossSellCheckBox = new System.Windows.Forms.CheckBox();
            this.profitSellnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lossSellnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lable21 = new System.Windows.Forms.Label();
            this.buyCondAmountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.buyCondAmountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.buyCondAmountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.buyCondAmountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.buyCondAmountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sellCondRateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sellCondRateNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.sellCondRateNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.totalAmountLabel = new System.Windows.Forms.Label();
            this.buyCondAmountNumericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.buyCondAmountNumericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.useOnecAmoutCheckBox = new System.Windows.Forms.CheckBox();
            this.sellRateAllCheckBox = new System.Windows.Forms.CheckBox();
            this.waterCheckBox4 = new System.Windows.Forms.CheckBox();
            this.waterCountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.waterCountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.waterRateNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.waterRateNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.waterCheckBox5 = new System.Windows.Forms.CheckBox();
            this.divideCheckBox5 = new System.Windows.Forms.CheckBox();
            this.divideCheckBox4 = new System.Windows.Forms.CheckBox();
            this.divideCountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideCountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.divideRateNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideRateNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.mangoScheduleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.onceRateAmountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buyTypeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.buyTypeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.onceAmountLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTipShowCheckBox = new System.Windows.Forms.CheckBox();
            this.allSellStockButton = new System.Windows.Forms.Button();
            this.reBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.인증키등록 = new System.Windows.Forms.TabPage();
            this.sellCancelCheckBox = new System.Windows.Forms.CheckBox();
            this.buyWaitSecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buyCancelCheckBox = new System.Windows.Forms.CheckBox();
            this.sellWaitSecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.telegramChatIdTextBox = new System.Windows.Forms.TextBox();
            this.telegramCheckBox = new System.Windows.Forms.CheckBox();
            this.telegramTokenTextBox = new System.Windows.Forms.TextBox();
            this.buyCancelDirectCheckBox = new System.Windows.Forms.CheckBox();
            this.sellCancelDirectCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.waterResetBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.waterProfitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.totalStockCountLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.allBuyItem3CheckBox = new System.Windows.Forms.CheckBox();
            this.allBuyItem2CheckBox = new System.Windows.Forms.CheckBox();
            this.allBuyItem1CheckBox = new System.Windows.Forms.CheckBox();
            this.allBuyDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.allBuyLabel1 = new System.Windows.Forms.Label();
            this.allBuyLabel2 = new System.Windows.Forms.Label();
            this.divideResetSellCheckBox = new System.Windows.Forms.CheckBox();
            this.oneBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.미체결_주문취소 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.미체결_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_주문수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_주문가격 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_미체결수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_주문구분 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_시간 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_현재가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_주문번호 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미체결_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_체결량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_매입단가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_체결가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_당일매도손익 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_손익율 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_당일매도수수료 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_당일매매세금 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.당일_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_구분 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_시간 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_금액 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.자동_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daySellStopCheckBox = new System.Windows.Forms.CheckBox();
            this.divideNoBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.allBuy2DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allBuy2CheckBox = new System.Windows.Forms.CheckBox();
            this.분할매수분할매도설정 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.divideLossRateNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.divideLossRateNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideLossRateNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideLossRateNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideLossRateNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideLossCheckBox5 = new System.Windows.Forms.CheckBox();
            this.divideAmountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideAmountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideAmountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideAmountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideAmountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.divideRadioButton1 = new System.Windows.Forms.RadioButton();
            this.divideRadioButton2 = new System.Windows.Forms.RadioButton();
            this.divideLossAmountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideLossAmountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideLossAmountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideLossAmountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideLossAmountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.divideLossRadioButton1 = new System.Windows.Forms.RadioButton();
            this.divideLossRadioButton2 = new System.Windows.Forms.RadioButton();
            this.divideLossCheckBox = new System.Windows.Forms.CheckBox();
            this.divideLossCountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.divideLossLabel1 = new System.Windows.Forms.Label();
            this.divideLossLabel2 = new System.Windows.Forms.Label();
            this.divideLossCheckBox1 = new System.Windows.Forms.CheckBox();
            this.divideLossCountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.divideLossCountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.divideLossCheckBox2 = new System.Windows.Forms.CheckBox();
            this.divideLossCheckBox3 = new System.Windows.Forms.CheckBox();
            this.divideLossCheckBox4 = new System.Windows.Forms.CheckBox();
            this.divideLossCountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.divideLossCountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.waterRadioButton2 = new System.Windows.Forms.RadioButton();
            this.waterRadioButton1 = new System.Windows.Forms.RadioButton();
            this.waterPercentNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.waterPercentNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.waterPercentNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.waterPercentNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.waterPercentNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.firePercentNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.firePercentNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.firePercentNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.firePercentNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.firePercentNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.fireCheckBox1 = new System.Windows.Forms.CheckBox();
            this.fireCheckBox2 = new System.Windows.Forms.CheckBox();
            this.fireCheckBox3 = new System.Windows.Forms.CheckBox();
            this.fireCheckBox4 = new System.Windows.Forms.CheckBox();
            this.fireCheckBox5 = new System.Windows.Forms.CheckBox();
            this.fireLabel1 = new System.Windows.Forms.Label();
            this.fireRateNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.fireRateNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.fireRateNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.fireRateNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.fireRateNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.fireCountNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.fireCountNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.fireCountNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.fireCountNumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.fireCountNumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.waterLabel1 = new System.Windows.Forms.Label();
            this.조건종목_구분 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_매수 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.조건종목_편입횟수 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_시간 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_조건식 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_현재가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_등락률 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_전일대비 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_거래량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_거래대금 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.조건종목_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allSellNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.divideResetSellNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.fireCheckBox = new System.Windows.Forms.CheckBox();
            this.fireRadioButton2 = new System.Windows.Forms.RadioButton();
            this.fireRadioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.btnViewApproveKey = new System.Windows.Forms.Button();
            this.approveDescLabel = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.periodApproveLabel = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.periodTermLabel = new System.Windows.Forms.Label();
            this.periodEndLabel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.approveKeyTextBox = new System.Windows.Forms.TextBox();
            this.periodStartLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.approveButton = new System.Windows.Forms.Button();
            this.approveCheckButton = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.btnViewApiKey = new System.Windows.Forms.Button();
            this.btnViewSecretKey = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.secretKeyTextBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.apiKeyTextBox = new System.Windows.Forms.TextBox();
            this.btnViewToken = new System.Windows.Forms.Button();
            this.btnViewChatId = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mangoStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.updateButton = new System.Windows.Forms.Button();
            this.조건식설정 = new System.Windows.Forms.TabPage();
            this.sellTypeCheckBox2 = new System.Windows.Forms.CheckBox();
            this.startProfitNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.sellTypeCheckBox3 = new System.Windows.Forms.CheckBox();
            this.stopProfitNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.accountLabel = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tradingviewMaxCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tradingviewMaxCountCheckBox = new System.Windows.Forms.CheckBox();
            this.tradingviewMaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tradingviewMaxCheckBox = new System.Windows.Forms.CheckBox();
            this.tradingviewCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tradingviewRadioButton1 = new System.Windows.Forms.RadioButton();
            this.tradingviewCheckBox = new System.Windows.Forms.CheckBox();
            this.tradingviewRadioButton2 = new System.Windows.Forms.RadioButton();
            this.tradingviewPercentNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.autoSellAllCheckBox = new System.Windows.Forms.CheckBox();
            this.autoBuyAllCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.매도조건_구분 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_시간 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_조건식 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_등락률 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_전일대비 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_현재가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.매도조건_가능수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoTradingSellCheckBox = new System.Windows.Forms.CheckBox();
            this.autoTradingBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.트레이딩뷰설정 = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.tvMaxCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tvMaxCountCheckBox = new System.Windows.Forms.CheckBox();
            this.tvMaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tvMaxCheckBox = new System.Windows.Forms.CheckBox();
            this.tvReBuyCheckBox = new System.Windows.Forms.CheckBox();
            this.tvCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tvRadioButton1 = new System.Windows.Forms.RadioButton();
            this.tvDivideCheckBox = new System.Windows.Forms.CheckBox();
            this.tvRadioButton2 = new System.Windows.Forms.RadioButton();
            this.tvPercentNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.잔고_구분 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_매도 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.잔고_절반매도 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.잔고_매도제외 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.잔고_매수제외 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.잔고_종목명 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_평가손익 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_수익률 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_매입가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_보유수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_가능수량 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_현재가 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_매입금액 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_평가금액 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_조건식매수횟수 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_트레이딩뷰매수횟수 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_분할매수횟수 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_분할매수횟수이익 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_분할매도횟수 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_분할매도횟수손실 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_목표수익율 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_스탑기준율 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_목표수익율손실 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_스탑기준율손실 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_매도보류 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_강제청산 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_수수료합 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_세금 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.잔고_종목코드 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.트레이딩뷰 = new System.Windows.Forms.TabPage();
            this.tradingViewGridView = new System.Windows.Forms.DataGridView();
            this.tradingview_exchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_tickername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_ticker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_timereceive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingview_timenow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.ToolStripMenuItem helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.FlowLayoutPanel buyTypePanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel waterPanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel firePanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel dividePanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel divideLossPanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel tradingviewPanel = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel tvPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.매수조건식.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.자동매매.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.매도조건식.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.일반설정.SuspendLayout();
            this.매수매도설정.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.인증키등록.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.분할매수분할매도설정.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.조건식설정.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.트레이딩뷰설정.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.트레이딩뷰.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopLossNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeProfitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onceAmountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProfitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellHogaNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyHogaNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionItemDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startProfitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSellNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delaySellNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionISellDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profitSellnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossSellnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onceRateAmountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyWaitSecondNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellWaitSecondNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterProfitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allSellNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideResetSellNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startProfitNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProfitNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewMaxCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewMaxNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewPercentNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvMaxCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvMaxNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvPercentNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingViewGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.Controls.Add(this.tableLayoutPanel3);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "계좌";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.label32, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.accountLabel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.totalStockCountLabel, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.onceAmountLabel, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.timerLabel, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel2, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label7, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel3, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.label8, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel4, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel5, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label15, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.amountLabel6, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.label5, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.totalAmountLabel, 5, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.Text = "계좌번호";
            // 
            // accountLabel
            // 
            this.accountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.accountLabel.AutoSize = true;
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Text = "";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "보유종목수";
            // 
            // totalStockCountLabel
            // 
            this.totalStockCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.totalStockCountLabel.AutoSize = true;
            this.totalStockCountLabel.Name = "totalStockCountLabel";
            this.totalStockCountLabel.Text = "0";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "1회 매수금액($)";
            // 
            // onceAmountLabel
            // 
            this.onceAmountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.onceAmountLabel.AutoSize = true;
            this.onceAmountLabel.Name = "onceAmountLabel";
            this.onceAmountLabel.Text = "0.00";
            // 
            // timerLabel
            // 
            this.timerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.timerLabel.AutoSize = true;
            this.timerLabel.Name = "timerLabel";
            this.timerLabel.Text = "00:00:00";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "총매입($)";
            // 
            // amountLabel1
            // 
            this.amountLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel1.AutoSize = true;
            this.amountLabel1.Name = "amountLabel1";
            this.amountLabel1.Text = "0.00";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "총평가($)";
            // 
            // amountLabel2
            // 
            this.amountLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel2.AutoSize = true;
            this.amountLabel2.Name = "amountLabel2";
            this.amountLabel2.Text = "0.00";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "총손익($)";
            // 
            // amountLabel3
            // 
            this.amountLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel3.AutoSize = true;
            this.amountLabel3.Name = "amountLabel3";
            this.amountLabel3.Text = "0.00";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "추정예탁자산($)";
            // 
            // amountLabel4
            // 
            this.amountLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel4.AutoSize = true;
            this.amountLabel4.Name = "amountLabel4";
            this.amountLabel4.Text = "0.00";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "수익률(%)";
            // 
            // amountLabel5
            // 
            this.amountLabel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel5.AutoSize = true;
            this.amountLabel5.Name = "amountLabel5";
            this.amountLabel5.Text = "0.00";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "당일실현손익($)";
            // 
            // amountLabel6
            // 
            this.amountLabel6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountLabel6.AutoSize = true;
            this.amountLabel6.Name = "amountLabel6";
            this.amountLabel6.Text = "0.00";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "합계($)";
            // 
            // totalAmountLabel
            // 
            this.totalAmountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.totalAmountLabel.AutoSize = true;
            this.totalAmountLabel.Name = "totalAmountLabel";
            this.totalAmountLabel.Text = "0.00";
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.Controls.Add(this.tableLayoutPanel10);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "자동매매";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.loginButton, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.requestButton, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.startButton, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.stopButton, 3, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // loginButton
            // 
            this.loginButton.Size = new System.Drawing.Size(110, 28);
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Name = "loginButton";
            this.loginButton.Text = "로그인";
            // 
            // requestButton
            // 
            this.requestButton.Size = new System.Drawing.Size(110, 28);
            this.requestButton.UseVisualStyleBackColor = true;
            this.requestButton.Name = "requestButton";
            this.requestButton.Text = "조회";
            // 
            // startButton
            // 
            this.startButton.Size = new System.Drawing.Size(110, 28);
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Name = "startButton";
            this.startButton.Text = "자동매매 시작";
            // 
            // stopButton
            // 
            this.stopButton.Size = new System.Drawing.Size(110, 28);
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Name = "stopButton";
            this.stopButton.Text = "자동매매 중지";
            // 
            // groupBox10
            // 
            this.groupBox10.AutoSize = true;
            this.groupBox10.Controls.Add(this.tableLayoutPanel9);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Text = "자동매매 사용";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.autoBuyCheckBox, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.autoSellCheckBox, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.autoBuyAllCheckBox, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.autoSellAllCheckBox, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.autoStartCheckBox, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.toolTipShowCheckBox, 1, 2);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // autoBuyCheckBox
            // 
            this.autoBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoBuyCheckBox.AutoSize = true;
            this.autoBuyCheckBox.Checked = true;
            this.autoBuyCheckBox.Name = "autoBuyCheckBox";
            this.autoBuyCheckBox.Text = "조건식 자동매수";
            // 
            // autoSellCheckBox
            // 
            this.autoSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoSellCheckBox.AutoSize = true;
            this.autoSellCheckBox.Checked = true;
            this.autoSellCheckBox.Name = "autoSellCheckBox";
            this.autoSellCheckBox.Text = "조건식 자동매도";
            // 
            // autoBuyAllCheckBox
            // 
            this.autoBuyAllCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoBuyAllCheckBox.AutoSize = true;
            this.autoBuyAllCheckBox.Checked = true;
            this.autoBuyAllCheckBox.Name = "autoBuyAllCheckBox";
            this.autoBuyAllCheckBox.Text = "잔고 자동매수(물타기/불타기)";
            // 
            // autoSellAllCheckBox
            // 
            this.autoSellAllCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoSellAllCheckBox.AutoSize = true;
            this.autoSellAllCheckBox.Checked = true;
            this.autoSellAllCheckBox.Name = "autoSellAllCheckBox";
            this.autoSellAllCheckBox.Text = "잔고 자동매도(익절/손절)";
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Text = "자동시작";
            // 
            // toolTipShowCheckBox
            // 
            this.toolTipShowCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.toolTipShowCheckBox.AutoSize = true;
            this.toolTipShowCheckBox.Checked = true;
            this.toolTipShowCheckBox.Name = "toolTipShowCheckBox";
            this.toolTipShowCheckBox.Text = "툴팁보기";
            // 
            // groupBox12
            // 
            this.groupBox12.AutoSize = true;
            this.groupBox12.Controls.Add(this.tableLayoutPanel12);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Text = "당일 청산";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.Controls.Add(this.profitSellCheckBox, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.profitSellnumericUpDown, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.lossSellCheckBox, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.lossSellnumericUpDown, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.daySellStopCheckBox, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.allSellCheckBox, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.allSellDateTimePicker, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.lable21, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.allSellNumericUpDown, 1, 4);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 5;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // profitSellCheckBox
            // 
            this.profitSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.profitSellCheckBox.AutoSize = true;
            this.profitSellCheckBox.Name = "profitSellCheckBox";
            this.profitSellCheckBox.Text = "당일 수익청산($)";
            // 
            // profitSellnumericUpDown
            // 
            this.profitSellnumericUpDown.DecimalPlaces = 2;
            this.profitSellnumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.profitSellnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.profitSellnumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.profitSellnumericUpDown.Name = "profitSellnumericUpDown";
            // 
            // lossSellCheckBox
            // 
            this.lossSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lossSellCheckBox.AutoSize = true;
            this.lossSellCheckBox.Name = "lossSellCheckBox";
            this.lossSellCheckBox.Text = "당일 손실청산($)";
            // 
            // lossSellnumericUpDown
            // 
            this.lossSellnumericUpDown.DecimalPlaces = 2;
            this.lossSellnumericUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lossSellnumericUpDown.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.lossSellnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.lossSellnumericUpDown.Value = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.lossSellnumericUpDown.Name = "lossSellnumericUpDown";
            // 
            // daySellStopCheckBox
            // 
            this.daySellStopCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.daySellStopCheckBox.AutoSize = true;
            this.daySellStopCheckBox.Name = "daySellStopCheckBox";
            this.daySellStopCheckBox.Text = "청산 후 자동매매 중지";
            // 
            // allSellCheckBox
            // 
            this.allSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allSellCheckBox.AutoSize = true;
            this.allSellCheckBox.Name = "allSellCheckBox";
            this.allSellCheckBox.Text = "전체매도 시간";
            // 
            // allSellDateTimePicker
            // 
            this.allSellDateTimePicker.Size = new System.Drawing.Size(80, 21);
            this.allSellDateTimePicker.Name = "allSellDateTimePicker";
            // 
            // lable21
            // 
            this.lable21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lable21.AutoSize = true;
            this.lable21.Name = "lable21";
            this.lable21.Text = "전체매도 비율(%)";
            // 
            // allSellNumericUpDown
            // 
            this.allSellNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.allSellNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.allSellNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.allSellNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.allSellNumericUpDown.Name = "allSellNumericUpDown";
            // 
            // groupBox13
            // 
            this.groupBox13.AutoSize = true;
            this.groupBox13.Controls.Add(this.tableLayoutPanel13);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Text = "당일매수(종가)";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.ColumnCount = 4;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.Controls.Add(this.allBuyCheckBox, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.allBuyDateTimePicker, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.allBuyLabel1, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.allBuyItem1CheckBox, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.allBuyItem2CheckBox, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.allBuyItem3CheckBox, 3, 1);
            this.tableLayoutPanel13.Controls.Add(this.allBuyLabel2, 0, 2);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 3;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // allBuyCheckBox
            // 
            this.allBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyCheckBox.AutoSize = true;
            this.allBuyCheckBox.Name = "allBuyCheckBox";
            this.allBuyCheckBox.Text = "당일매수(종가) 시간";
            // 
            // allBuyDateTimePicker
            // 
            this.allBuyDateTimePicker.Size = new System.Drawing.Size(80, 21);
            this.allBuyDateTimePicker.Name = "allBuyDateTimePicker";
            // 
            // allBuyLabel1
            // 
            this.allBuyLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyLabel1.AutoSize = true;
            this.allBuyLabel1.Name = "allBuyLabel1";
            this.allBuyLabel1.Text = "매수 대상";
            // 
            // allBuyItem1CheckBox
            // 
            this.allBuyItem1CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyItem1CheckBox.AutoSize = true;
            this.allBuyItem1CheckBox.Name = "allBuyItem1CheckBox";
            this.allBuyItem1CheckBox.Text = "포착";
            // 
            // allBuyItem2CheckBox
            // 
            this.allBuyItem2CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyItem2CheckBox.AutoSize = true;
            this.allBuyItem2CheckBox.Name = "allBuyItem2CheckBox";
            this.allBuyItem2CheckBox.Text = "편입";
            // 
            // allBuyItem3CheckBox
            // 
            this.allBuyItem3CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyItem3CheckBox.AutoSize = true;
            this.allBuyItem3CheckBox.Name = "allBuyItem3CheckBox";
            this.allBuyItem3CheckBox.Text = "이탈";
            // 
            // allBuyLabel2
            // 
            this.allBuyLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuyLabel2.AutoSize = true;
            this.allBuyLabel2.Name = "allBuyLabel2";
            this.allBuyLabel2.Text = "(조건식 종목 중 체크한 구분을 매수)";
            // 
            // groupBox14
            // 
            this.groupBox14.AutoSize = true;
            this.groupBox14.Controls.Add(this.tableLayoutPanel14);
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Text = "추가매수";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.AutoSize = true;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.Controls.Add(this.allBuy2CheckBox, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.allBuy2DateTimePicker, 1, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // allBuy2CheckBox
            // 
            this.allBuy2CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.allBuy2CheckBox.AutoSize = true;
            this.allBuy2CheckBox.Name = "allBuy2CheckBox";
            this.allBuy2CheckBox.Text = "추가매수 시간";
            // 
            // allBuy2DateTimePicker
            // 
            this.allBuy2DateTimePicker.Size = new System.Drawing.Size(80, 21);
            this.allBuy2DateTimePicker.Name = "allBuy2DateTimePicker";
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.tableLayoutPanel5);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "매수 설정";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(buyTypePanel, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.onceAmountNumericUpDown, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.onceRateAmountNumericUpDown, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.totalCountNumericUpDown, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.optionBuyComboBox, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.buyHogaLabel, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.buyHogaNumericUpDown, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.buyTimeCheckBox, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.buyTimePicker1, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label12, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.buyTimePicker2, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.reBuyCheckBox, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.oneBuyCheckBox, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.divideNoBuyCheckBox, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.buyCancelCheckBox, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.buyWaitSecondNumericUpDown, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.buyCancelDirectCheckBox, 2, 5);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 6;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // buyTypePanel
            // 
            buyTypePanel.AutoSize = true;
            buyTypePanel.Controls.Add(this.buyTypeRadioButton1);
            buyTypePanel.Controls.Add(this.buyTypeRadioButton2);
            buyTypePanel.Name = "buyTypePanel";
            // 
            // buyTypeRadioButton1
            // 
            this.buyTypeRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyTypeRadioButton1.AutoSize = true;
            this.buyTypeRadioButton1.Checked = true;
            this.buyTypeRadioButton1.Name = "buyTypeRadioButton1";
            this.buyTypeRadioButton1.Text = "1회 매수금액($)";
            // 
            // buyTypeRadioButton2
            // 
            this.buyTypeRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyTypeRadioButton2.AutoSize = true;
            this.buyTypeRadioButton2.Name = "buyTypeRadioButton2";
            this.buyTypeRadioButton2.Text = "1회 매수금액(예탁자산 %)";
            // 
            // onceAmountNumericUpDown
            // 
            this.onceAmountNumericUpDown.DecimalPlaces = 2;
            this.onceAmountNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.onceAmountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.onceAmountNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.onceAmountNumericUpDown.Name = "onceAmountNumericUpDown";
            // 
            // onceRateAmountNumericUpDown
            // 
            this.onceRateAmountNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.onceRateAmountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.onceRateAmountNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.onceRateAmountNumericUpDown.Name = "onceRateAmountNumericUpDown";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "잔고 최대종목수";
            // 
            // totalCountNumericUpDown
            // 
            this.totalCountNumericUpDown.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.totalCountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.totalCountNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.totalCountNumericUpDown.Name = "totalCountNumericUpDown";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "매수조건";
            // 
            // optionBuyComboBox
            // 
            this.optionBuyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.optionBuyComboBox.FormattingEnabled = true;
            this.optionBuyComboBox.Items.AddRange(new object[] {
            "00:지정가",
            "03:시장가"});
            this.optionBuyComboBox.SelectedIndex = 0;
            this.optionBuyComboBox.Size = new System.Drawing.Size(120, 20);
            this.optionBuyComboBox.Name = "optionBuyComboBox";
            // 
            // buyHogaLabel
            // 
            this.buyHogaLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyHogaLabel.AutoSize = true;
            this.buyHogaLabel.Name = "buyHogaLabel";
            this.buyHogaLabel.Text = "매수호가(틱)";
            // 
            // buyHogaNumericUpDown
            // 
            this.buyHogaNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyHogaNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.buyHogaNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.buyHogaNumericUpDown.Name = "buyHogaNumericUpDown";
            // 
            // buyTimeCheckBox
            // 
            this.buyTimeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyTimeCheckBox.AutoSize = true;
            this.buyTimeCheckBox.Name = "buyTimeCheckBox";
            this.buyTimeCheckBox.Text = "매수시간(17:00~09:00)";
            this.toolTip1.SetToolTip(this.buyTimeCheckBox, "매수시간을 17:00 ~ 09:00 으로 고정합니다.");
            // 
            // buyTimePicker1
            // 
            this.buyTimePicker1.Size = new System.Drawing.Size(80, 21);
            this.buyTimePicker1.Name = "buyTimePicker1";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Text = "~";
            // 
            // buyTimePicker2
            // 
            this.buyTimePicker2.Size = new System.Drawing.Size(80, 21);
            this.buyTimePicker2.Name = "buyTimePicker2";
            // 
            // reBuyCheckBox
            // 
            this.reBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.reBuyCheckBox.AutoSize = true;
            this.reBuyCheckBox.Name = "reBuyCheckBox";
            this.reBuyCheckBox.Text = "재매수 허용";
            // 
            // oneBuyCheckBox
            // 
            this.oneBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.oneBuyCheckBox.AutoSize = true;
            this.oneBuyCheckBox.Name = "oneBuyCheckBox";
            this.oneBuyCheckBox.Text = "1주 매수";
            // 
            // divideNoBuyCheckBox
            // 
            this.divideNoBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideNoBuyCheckBox.AutoSize = true;
            this.divideNoBuyCheckBox.Name = "divideNoBuyCheckBox";
            this.divideNoBuyCheckBox.Text = "분할매도 후 분할매수 안함";
            // 
            // buyCancelCheckBox
            // 
            this.buyCancelCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyCancelCheckBox.AutoSize = true;
            this.buyCancelCheckBox.Name = "buyCancelCheckBox";
            this.buyCancelCheckBox.Text = "매수 미체결 취소(초)";
            // 
            // buyWaitSecondNumericUpDown
            // 
            this.buyWaitSecondNumericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.buyWaitSecondNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.buyWaitSecondNumericUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.buyWaitSecondNumericUpDown.Name = "buyWaitSecondNumericUpDown";
            // 
            // buyCancelDirectCheckBox
            // 
            this.buyCancelDirectCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buyCancelDirectCheckBox.AutoSize = true;
            this.buyCancelDirectCheckBox.Name = "buyCancelDirectCheckBox";
            this.buyCancelDirectCheckBox.Text = "취소 후 시장가 매수";
            // 
            // groupBox7
            // 
            this.groupBox7.AutoSize = true;
            this.groupBox7.Controls.Add(this.tableLayoutPanel2);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "매도 설정";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.takeProfitCheckBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.takeProfitNumericUpDown, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.stopLossCheckBox, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.stopLossNumericUpDown, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.sellTypeCheckBox2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tralLabel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.startProfitNumericUpDown, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.tralLabel2, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.stopProfitNumericUpDown, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellTypeCheckBox3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label33, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.startProfitNumericUpDown3, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label16, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.stopProfitNumericUpDown3, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.optionSellComboBox, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.sellHogaLabel, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.sellHogaNumericUpDown, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.sellCancelCheckBox, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.sellWaitSecondNumericUpDown, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.sellCancelDirectCheckBox, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.delaySellCheckBox, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.delaySellNumericUpDown, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.timeSellCheckBox, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.timeSellNumericUpDown, 3, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // takeProfitCheckBox
            // 
            this.takeProfitCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.takeProfitCheckBox.AutoSize = true;
            this.takeProfitCheckBox.Name = "takeProfitCheckBox";
            this.takeProfitCheckBox.Text = "목표수익률(%)";
            this.toolTip1.SetToolTip(this.takeProfitCheckBox, "보유종목의 수익률이 목표수익률 이상이면 매도합니다.");
            // 
            // takeProfitNumericUpDown
            // 
            this.takeProfitNumericUpDown.DecimalPlaces = 2;
            this.takeProfitNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.takeProfitNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.takeProfitNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.takeProfitNumericUpDown.Name = "takeProfitNumericUpDown";
            // 
            // stopLossCheckBox
            // 
            this.stopLossCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stopLossCheckBox.AutoSize = true;
            this.stopLossCheckBox.Name = "stopLossCheckBox";
            this.stopLossCheckBox.Text = "손절(%)";
            this.toolTip1.SetToolTip(this.stopLossCheckBox, "보유종목의 수익률이 손절률 이하이면 매도합니다.");
            // 
            // stopLossNumericUpDown
            // 
            this.stopLossNumericUpDown.DecimalPlaces = 2;
            this.stopLossNumericUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.stopLossNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.stopLossNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.stopLossNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, -2147483648 });
            this.stopLossNumericUpDown.Name = "stopLossNumericUpDown";
            // 
            // sellTypeCheckBox2
            // 
            this.sellTypeCheckBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellTypeCheckBox2.AutoSize = true;
            this.sellTypeCheckBox2.Name = "sellTypeCheckBox2";
            this.sellTypeCheckBox2.Text = "트레일링스탑";
            this.toolTip1.SetToolTip(this.sellTypeCheckBox2, "시작수익률 도달 후 최고수익률에서 스탑수익률만큼 내려오면 매도합니다.");
            // 
            // tralLabel1
            // 
            this.tralLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tralLabel1.AutoSize = true;
            this.tralLabel1.Name = "tralLabel1";
            this.tralLabel1.Text = "스탑조건 시작수익률(%)";
            // 
            // startProfitNumericUpDown
            // 
            this.startProfitNumericUpDown.DecimalPlaces = 2;
            this.startProfitNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.startProfitNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.startProfitNumericUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.startProfitNumericUpDown.Name = "startProfitNumericUpDown";
            // 
            // tralLabel2
            // 
            this.tralLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tralLabel2.AutoSize = true;
            this.tralLabel2.Name = "tralLabel2";
            this.tralLabel2.Text = "스탑수익률(%)";
            // 
            // stopProfitNumericUpDown
            // 
            this.stopProfitNumericUpDown.DecimalPlaces = 2;
            this.stopProfitNumericUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.stopProfitNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.stopProfitNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.stopProfitNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.stopProfitNumericUpDown.Name = "stopProfitNumericUpDown";
            // 
            // sellTypeCheckBox3
            // 
            this.sellTypeCheckBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellTypeCheckBox3.AutoSize = true;
            this.sellTypeCheckBox3.Name = "sellTypeCheckBox3";
            this.sellTypeCheckBox3.Text = "트레일링 손실스탑";
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Text = "시작손실률(%)";
            // 
            // startProfitNumericUpDown3
            // 
            this.startProfitNumericUpDown3.DecimalPlaces = 2;
            this.startProfitNumericUpDown3.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.startProfitNumericUpDown3.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.startProfitNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.startProfitNumericUpDown3.Value = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.startProfitNumericUpDown3.Name = "startProfitNumericUpDown3";
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "반등률(%)";
            // 
            // stopProfitNumericUpDown3
            // 
            this.stopProfitNumericUpDown3.DecimalPlaces = 2;
            this.stopProfitNumericUpDown3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.stopProfitNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.stopProfitNumericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.stopProfitNumericUpDown3.Name = "stopProfitNumericUpDown3";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "매도조건";
            // 
            // optionSellComboBox
            // 
            this.optionSellComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.optionSellComboBox.FormattingEnabled = true;
            this.optionSellComboBox.Items.AddRange(new object[] {
            "00:지정가",
            "03:시장가"});
            this.optionSellComboBox.SelectedIndex = 0;
            this.optionSellComboBox.Size = new System.Drawing.Size(120, 20);
            this.optionSellComboBox.Name = "optionSellComboBox";
            // 
            // sellHogaLabel
            // 
            this.sellHogaLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellHogaLabel.AutoSize = true;
            this.sellHogaLabel.Name = "sellHogaLabel";
            this.sellHogaLabel.Text = "매도호가(틱)";
            // 
            // sellHogaNumericUpDown
            // 
            this.sellHogaNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellHogaNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.sellHogaNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.sellHogaNumericUpDown.Name = "sellHogaNumericUpDown";
            // 
            // sellCancelCheckBox
            // 
            this.sellCancelCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellCancelCheckBox.AutoSize = true;
            this.sellCancelCheckBox.Name = "sellCancelCheckBox";
            this.sellCancelCheckBox.Text = "매도 미체결 취소(초)";
            // 
            // sellWaitSecondNumericUpDown
            // 
            this.sellWaitSecondNumericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.sellWaitSecondNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.sellWaitSecondNumericUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.sellWaitSecondNumericUpDown.Name = "sellWaitSecondNumericUpDown";
            // 
            // sellCancelDirectCheckBox
            // 
            this.sellCancelDirectCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellCancelDirectCheckBox.AutoSize = true;
            this.sellCancelDirectCheckBox.Name = "sellCancelDirectCheckBox";
            this.sellCancelDirectCheckBox.Text = "취소 후 시장가 매도";
            // 
            // delaySellCheckBox
            // 
            this.delaySellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.delaySellCheckBox.AutoSize = true;
            this.delaySellCheckBox.Name = "delaySellCheckBox";
            this.delaySellCheckBox.Text = "매도보류(분)";
            // 
            // delaySellNumericUpDown
            // 
            this.delaySellNumericUpDown.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.delaySellNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.delaySellNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.delaySellNumericUpDown.Name = "delaySellNumericUpDown";
            // 
            // timeSellCheckBox
            // 
            this.timeSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.timeSellCheckBox.AutoSize = true;
            this.timeSellCheckBox.Name = "timeSellCheckBox";
            this.timeSellCheckBox.Text = "강제청산(분)";
            // 
            // timeSellNumericUpDown
            // 
            this.timeSellNumericUpDown.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.timeSellNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.timeSellNumericUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.timeSellNumericUpDown.Name = "timeSellNumericUpDown";
            // 
            // groupBox8
            // 
            this.groupBox8.AutoSize = true;
            this.groupBox8.Controls.Add(this.tableLayoutPanel7);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "물타기 (손실 분할매수)";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox, 0, 0);
            this.tableLayoutPanel7.Controls.Add(waterPanel, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.waterLabel1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox1, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.waterRateNumericUpDown1, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.waterCountNumericUpDown1, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.waterPercentNumericUpDown1, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox2, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.waterRateNumericUpDown2, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.waterCountNumericUpDown2, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.waterPercentNumericUpDown2, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox3, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.waterRateNumericUpDown3, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.waterCountNumericUpDown3, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.waterPercentNumericUpDown3, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox4, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.waterRateNumericUpDown4, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.waterCountNumericUpDown4, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.waterPercentNumericUpDown4, 3, 5);
            this.tableLayoutPanel7.Controls.Add(this.waterCheckBox5, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.waterRateNumericUpDown5, 1, 6);
            this.tableLayoutPanel7.Controls.Add(this.waterCountNumericUpDown5, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.waterPercentNumericUpDown5, 3, 6);
            this.tableLayoutPanel7.Controls.Add(this.waterResetBuyCheckBox, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.waterProfitNumericUpDown, 1, 7);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 8;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // waterCheckBox
            // 
            this.waterCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox.AutoSize = true;
            this.waterCheckBox.Name = "waterCheckBox";
            this.waterCheckBox.Text = "물타기";
            // 
            // waterPanel
            // 
            waterPanel.AutoSize = true;
            waterPanel.Controls.Add(this.waterRadioButton1);
            waterPanel.Controls.Add(this.waterRadioButton2);
            waterPanel.Name = "waterPanel";
            // 
            // waterRadioButton1
            // 
            this.waterRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterRadioButton1.AutoSize = true;
            this.waterRadioButton1.Name = "waterRadioButton1";
            this.waterRadioButton1.Text = "매입금액 비율(%)";
            // 
            // waterRadioButton2
            // 
            this.waterRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterRadioButton2.AutoSize = true;
            this.waterRadioButton2.Checked = true;
            this.waterRadioButton2.Name = "waterRadioButton2";
            this.waterRadioButton2.Text = "금액($)";
            // 
            // waterLabel1
            // 
            this.waterLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterLabel1.AutoSize = true;
            this.waterLabel1.Name = "waterLabel1";
            this.waterLabel1.Text = "차수 / 수익률(%) / 금액($) / 비율(%)";
            // 
            // waterCheckBox1
            // 
            this.waterCheckBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox1.AutoSize = true;
            this.waterCheckBox1.Name = "waterCheckBox1";
            this.waterCheckBox1.Text = "1차";
            // 
            // waterRateNumericUpDown1
            // 
            this.waterRateNumericUpDown1.DecimalPlaces = 2;
            this.waterRateNumericUpDown1.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.waterRateNumericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.waterRateNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.waterRateNumericUpDown1.Value = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.waterRateNumericUpDown1.Name = "waterRateNumericUpDown1";
            // 
            // waterCountNumericUpDown1
            // 
            this.waterCountNumericUpDown1.DecimalPlaces = 2;
            this.waterCountNumericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.waterCountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.waterCountNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterCountNumericUpDown1.Name = "waterCountNumericUpDown1";
            // 
            // waterPercentNumericUpDown1
            // 
            this.waterPercentNumericUpDown1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterPercentNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.waterPercentNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterPercentNumericUpDown1.Name = "waterPercentNumericUpDown1";
            // 
            // waterCheckBox2
            // 
            this.waterCheckBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox2.AutoSize = true;
            this.waterCheckBox2.Name = "waterCheckBox2";
            this.waterCheckBox2.Text = "2차";
            // 
            // waterRateNumericUpDown2
            // 
            this.waterRateNumericUpDown2.DecimalPlaces = 2;
            this.waterRateNumericUpDown2.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.waterRateNumericUpDown2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.waterRateNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.waterRateNumericUpDown2.Value = new decimal(new int[] { 4, 0, 0, -2147483648 });
            this.waterRateNumericUpDown2.Name = "waterRateNumericUpDown2";
            // 
            // waterCountNumericUpDown2
            // 
            this.waterCountNumericUpDown2.DecimalPlaces = 2;
            this.waterCountNumericUpDown2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.waterCountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.waterCountNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterCountNumericUpDown2.Name = "waterCountNumericUpDown2";
            // 
            // waterPercentNumericUpDown2
            // 
            this.waterPercentNumericUpDown2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterPercentNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.waterPercentNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterPercentNumericUpDown2.Name = "waterPercentNumericUpDown2";
            // 
            // waterCheckBox3
            // 
            this.waterCheckBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox3.AutoSize = true;
            this.waterCheckBox3.Name = "waterCheckBox3";
            this.waterCheckBox3.Text = "3차";
            // 
            // waterRateNumericUpDown3
            // 
            this.waterRateNumericUpDown3.DecimalPlaces = 2;
            this.waterRateNumericUpDown3.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.waterRateNumericUpDown3.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.waterRateNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.waterRateNumericUpDown3.Value = new decimal(new int[] { 6, 0, 0, -2147483648 });
            this.waterRateNumericUpDown3.Name = "waterRateNumericUpDown3";
            // 
            // waterCountNumericUpDown3
            // 
            this.waterCountNumericUpDown3.DecimalPlaces = 2;
            this.waterCountNumericUpDown3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.waterCountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.waterCountNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterCountNumericUpDown3.Name = "waterCountNumericUpDown3";
            // 
            // waterPercentNumericUpDown3
            // 
            this.waterPercentNumericUpDown3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterPercentNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.waterPercentNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterPercentNumericUpDown3.Name = "waterPercentNumericUpDown3";
            // 
            // waterCheckBox4
            // 
            this.waterCheckBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox4.AutoSize = true;
            this.waterCheckBox4.Name = "waterCheckBox4";
            this.waterCheckBox4.Text = "4차";
            // 
            // waterRateNumericUpDown4
            // 
            this.waterRateNumericUpDown4.DecimalPlaces = 2;
            this.waterRateNumericUpDown4.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.waterRateNumericUpDown4.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.waterRateNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.waterRateNumericUpDown4.Value = new decimal(new int[] { 8, 0, 0, -2147483648 });
            this.waterRateNumericUpDown4.Name = "waterRateNumericUpDown4";
            // 
            // waterCountNumericUpDown4
            // 
            this.waterCountNumericUpDown4.DecimalPlaces = 2;
            this.waterCountNumericUpDown4.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.waterCountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.waterCountNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterCountNumericUpDown4.Name = "waterCountNumericUpDown4";
            // 
            // waterPercentNumericUpDown4
            // 
            this.waterPercentNumericUpDown4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterPercentNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.waterPercentNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterPercentNumericUpDown4.Name = "waterPercentNumericUpDown4";
            // 
            // waterCheckBox5
            // 
            this.waterCheckBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterCheckBox5.AutoSize = true;
            this.waterCheckBox5.Name = "waterCheckBox5";
            this.waterCheckBox5.Text = "5차";
            // 
            // waterRateNumericUpDown5
            // 
            this.waterRateNumericUpDown5.DecimalPlaces = 2;
            this.waterRateNumericUpDown5.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.waterRateNumericUpDown5.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.waterRateNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.waterRateNumericUpDown5.Value = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.waterRateNumericUpDown5.Name = "waterRateNumericUpDown5";
            // 
            // waterCountNumericUpDown5
            // 
            this.waterCountNumericUpDown5.DecimalPlaces = 2;
            this.waterCountNumericUpDown5.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.waterCountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.waterCountNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterCountNumericUpDown5.Name = "waterCountNumericUpDown5";
            // 
            // waterPercentNumericUpDown5
            // 
            this.waterPercentNumericUpDown5.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterPercentNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.waterPercentNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.waterPercentNumericUpDown5.Name = "waterPercentNumericUpDown5";
            // 
            // waterResetBuyCheckBox
            // 
            this.waterResetBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waterResetBuyCheckBox.AutoSize = true;
            this.waterResetBuyCheckBox.Name = "waterResetBuyCheckBox";
            this.waterResetBuyCheckBox.Text = "물타기 후 수익률 도달시 초기화(%)";
            // 
            // waterProfitNumericUpDown
            // 
            this.waterProfitNumericUpDown.DecimalPlaces = 2;
            this.waterProfitNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.waterProfitNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.waterProfitNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.waterProfitNumericUpDown.Name = "waterProfitNumericUpDown";
            // 
            // groupBox16
            // 
            this.groupBox16.AutoSize = true;
            this.groupBox16.Controls.Add(this.tableLayoutPanel16);
            this.groupBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Text = "불타기 (이익 분할매수)";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.ColumnCount = 4;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox, 0, 0);
            this.tableLayoutPanel16.Controls.Add(firePanel, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.fireLabel1, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox1, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.fireRateNumericUpDown1, 1, 2);
            this.tableLayoutPanel16.Controls.Add(this.fireCountNumericUpDown1, 2, 2);
            this.tableLayoutPanel16.Controls.Add(this.firePercentNumericUpDown1, 3, 2);
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox2, 0, 3);
            this.tableLayoutPanel16.Controls.Add(this.fireRateNumericUpDown2, 1, 3);
            this.tableLayoutPanel16.Controls.Add(this.fireCountNumericUpDown2, 2, 3);
            this.tableLayoutPanel16.Controls.Add(this.firePercentNumericUpDown2, 3, 3);
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox3, 0, 4);
            this.tableLayoutPanel16.Controls.Add(this.fireRateNumericUpDown3, 1, 4);
            this.tableLayoutPanel16.Controls.Add(this.fireCountNumericUpDown3, 2, 4);
            this.tableLayoutPanel16.Controls.Add(this.firePercentNumericUpDown3, 3, 4);
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox4, 0, 5);
            this.tableLayoutPanel16.Controls.Add(this.fireRateNumericUpDown4, 1, 5);
            this.tableLayoutPanel16.Controls.Add(this.fireCountNumericUpDown4, 2, 5);
            this.tableLayoutPanel16.Controls.Add(this.firePercentNumericUpDown4, 3, 5);
            this.tableLayoutPanel16.Controls.Add(this.fireCheckBox5, 0, 6);
            this.tableLayoutPanel16.Controls.Add(this.fireRateNumericUpDown5, 1, 6);
            this.tableLayoutPanel16.Controls.Add(this.fireCountNumericUpDown5, 2, 6);
            this.tableLayoutPanel16.Controls.Add(this.firePercentNumericUpDown5, 3, 6);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 7;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // fireCheckBox
            // 
            this.fireCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox.AutoSize = true;
            this.fireCheckBox.Name = "fireCheckBox";
            this.fireCheckBox.Text = "불타기";
            // 
            // firePanel
            // 
            firePanel.AutoSize = true;
            firePanel.Controls.Add(this.fireRadioButton1);
            firePanel.Controls.Add(this.fireRadioButton2);
            firePanel.Name = "firePanel";
            // 
            // fireRadioButton1
            // 
            this.fireRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireRadioButton1.AutoSize = true;
            this.fireRadioButton1.Name = "fireRadioButton1";
            this.fireRadioButton1.Text = "매입금액 비율(%)";
            // 
            // fireRadioButton2
            // 
            this.fireRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireRadioButton2.AutoSize = true;
            this.fireRadioButton2.Checked = true;
            this.fireRadioButton2.Name = "fireRadioButton2";
            this.fireRadioButton2.Text = "금액($)";
            // 
            // fireLabel1
            // 
            this.fireLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireLabel1.AutoSize = true;
            this.fireLabel1.Name = "fireLabel1";
            this.fireLabel1.Text = "차수 / 수익률(%) / 금액($) / 비율(%)";
            // 
            // fireCheckBox1
            // 
            this.fireCheckBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox1.AutoSize = true;
            this.fireCheckBox1.Name = "fireCheckBox1";
            this.fireCheckBox1.Text = "1차";
            // 
            // fireRateNumericUpDown1
            // 
            this.fireRateNumericUpDown1.DecimalPlaces = 2;
            this.fireRateNumericUpDown1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fireRateNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.fireRateNumericUpDown1.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.fireRateNumericUpDown1.Name = "fireRateNumericUpDown1";
            // 
            // fireCountNumericUpDown1
            // 
            this.fireCountNumericUpDown1.DecimalPlaces = 2;
            this.fireCountNumericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.fireCountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.fireCountNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.fireCountNumericUpDown1.Name = "fireCountNumericUpDown1";
            // 
            // firePercentNumericUpDown1
            // 
            this.firePercentNumericUpDown1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.firePercentNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.firePercentNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.firePercentNumericUpDown1.Name = "firePercentNumericUpDown1";
            // 
            // fireCheckBox2
            // 
            this.fireCheckBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox2.AutoSize = true;
            this.fireCheckBox2.Name = "fireCheckBox2";
            this.fireCheckBox2.Text = "2차";
            // 
            // fireRateNumericUpDown2
            // 
            this.fireRateNumericUpDown2.DecimalPlaces = 2;
            this.fireRateNumericUpDown2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fireRateNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.fireRateNumericUpDown2.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.fireRateNumericUpDown2.Name = "fireRateNumericUpDown2";
            // 
            // fireCountNumericUpDown2
            // 
            this.fireCountNumericUpDown2.DecimalPlaces = 2;
            this.fireCountNumericUpDown2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.fireCountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.fireCountNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.fireCountNumericUpDown2.Name = "fireCountNumericUpDown2";
            // 
            // firePercentNumericUpDown2
            // 
            this.firePercentNumericUpDown2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.firePercentNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.firePercentNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.firePercentNumericUpDown2.Name = "firePercentNumericUpDown2";
            // 
            // fireCheckBox3
            // 
            this.fireCheckBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox3.AutoSize = true;
            this.fireCheckBox3.Name = "fireCheckBox3";
            this.fireCheckBox3.Text = "3차";
            // 
            // fireRateNumericUpDown3
            // 
            this.fireRateNumericUpDown3.DecimalPlaces = 2;
            this.fireRateNumericUpDown3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fireRateNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.fireRateNumericUpDown3.Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.fireRateNumericUpDown3.Name = "fireRateNumericUpDown3";
            // 
            // fireCountNumericUpDown3
            // 
            this.fireCountNumericUpDown3.DecimalPlaces = 2;
            this.fireCountNumericUpDown3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.fireCountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.fireCountNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.fireCountNumericUpDown3.Name = "fireCountNumericUpDown3";
            // 
            // firePercentNumericUpDown3
            // 
            this.firePercentNumericUpDown3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.firePercentNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.firePercentNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.firePercentNumericUpDown3.Name = "firePercentNumericUpDown3";
            // 
            // fireCheckBox4
            // 
            this.fireCheckBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox4.AutoSize = true;
            this.fireCheckBox4.Name = "fireCheckBox4";
            this.fireCheckBox4.Text = "4차";
            // 
            // fireRateNumericUpDown4
            // 
            this.fireRateNumericUpDown4.DecimalPlaces = 2;
            this.fireRateNumericUpDown4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fireRateNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.fireRateNumericUpDown4.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.fireRateNumericUpDown4.Name = "fireRateNumericUpDown4";
            // 
            // fireCountNumericUpDown4
            // 
            this.fireCountNumericUpDown4.DecimalPlaces = 2;
            this.fireCountNumericUpDown4.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.fireCountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.fireCountNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.fireCountNumericUpDown4.Name = "fireCountNumericUpDown4";
            // 
            // firePercentNumericUpDown4
            // 
            this.firePercentNumericUpDown4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.firePercentNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.firePercentNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.firePercentNumericUpDown4.Name = "firePercentNumericUpDown4";
            // 
            // fireCheckBox5
            // 
            this.fireCheckBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fireCheckBox5.AutoSize = true;
            this.fireCheckBox5.Name = "fireCheckBox5";
            this.fireCheckBox5.Text = "5차";
            // 
            // fireRateNumericUpDown5
            // 
            this.fireRateNumericUpDown5.DecimalPlaces = 2;
            this.fireRateNumericUpDown5.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fireRateNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.fireRateNumericUpDown5.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.fireRateNumericUpDown5.Name = "fireRateNumericUpDown5";
            // 
            // fireCountNumericUpDown5
            // 
            this.fireCountNumericUpDown5.DecimalPlaces = 2;
            this.fireCountNumericUpDown5.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.fireCountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.fireCountNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.fireCountNumericUpDown5.Name = "fireCountNumericUpDown5";
            // 
            // firePercentNumericUpDown5
            // 
            this.firePercentNumericUpDown5.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.firePercentNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.firePercentNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.firePercentNumericUpDown5.Name = "firePercentNumericUpDown5";
            // 
            // groupBox15
            // 
            this.groupBox15.AutoSize = true;
            this.groupBox15.Controls.Add(this.tableLayoutPanel15);
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Text = "분할매도";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.ColumnCount = 4;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox, 0, 0);
            this.tableLayoutPanel15.Controls.Add(dividePanel, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.divideLabel1, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.divideLabel2, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox1, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.divideRateNumericUpDown1, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.divideCountNumericUpDown1, 2, 2);
            this.tableLayoutPanel15.Controls.Add(this.divideAmountNumericUpDown1, 3, 2);
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox2, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.divideRateNumericUpDown2, 1, 3);
            this.tableLayoutPanel15.Controls.Add(this.divideCountNumericUpDown2, 2, 3);
            this.tableLayoutPanel15.Controls.Add(this.divideAmountNumericUpDown2, 3, 3);
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox3, 0, 4);
            this.tableLayoutPanel15.Controls.Add(this.divideRateNumericUpDown3, 1, 4);
            this.tableLayoutPanel15.Controls.Add(this.divideCountNumericUpDown3, 2, 4);
            this.tableLayoutPanel15.Controls.Add(this.divideAmountNumericUpDown3, 3, 4);
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox4, 0, 5);
            this.tableLayoutPanel15.Controls.Add(this.divideRateNumericUpDown4, 1, 5);
            this.tableLayoutPanel15.Controls.Add(this.divideCountNumericUpDown4, 2, 5);
            this.tableLayoutPanel15.Controls.Add(this.divideAmountNumericUpDown4, 3, 5);
            this.tableLayoutPanel15.Controls.Add(this.divideCheckBox5, 0, 6);
            this.tableLayoutPanel15.Controls.Add(this.divideRateNumericUpDown5, 1, 6);
            this.tableLayoutPanel15.Controls.Add(this.divideCountNumericUpDown5, 2, 6);
            this.tableLayoutPanel15.Controls.Add(this.divideAmountNumericUpDown5, 3, 6);
            this.tableLayoutPanel15.Controls.Add(this.divideResetSellCheckBox, 0, 7);
            this.tableLayoutPanel15.Controls.Add(this.divideResetSellNumericUpDown, 1, 7);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox, 0, 8);
            this.tableLayoutPanel15.Controls.Add(divideLossPanel, 1, 8);
            this.tableLayoutPanel15.Controls.Add(this.divideLossLabel1, 0, 9);
            this.tableLayoutPanel15.Controls.Add(this.divideLossLabel2, 1, 9);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox1, 0, 10);
            this.tableLayoutPanel15.Controls.Add(this.divideLossRateNumericUpDown1, 1, 10);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCountNumericUpDown1, 2, 10);
            this.tableLayoutPanel15.Controls.Add(this.divideLossAmountNumericUpDown1, 3, 10);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox2, 0, 11);
            this.tableLayoutPanel15.Controls.Add(this.divideLossRateNumericUpDown2, 1, 11);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCountNumericUpDown2, 2, 11);
            this.tableLayoutPanel15.Controls.Add(this.divideLossAmountNumericUpDown2, 3, 11);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox3, 0, 12);
            this.tableLayoutPanel15.Controls.Add(this.divideLossRateNumericUpDown3, 1, 12);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCountNumericUpDown3, 2, 12);
            this.tableLayoutPanel15.Controls.Add(this.divideLossAmountNumericUpDown3, 3, 12);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox4, 0, 13);
            this.tableLayoutPanel15.Controls.Add(this.divideLossRateNumericUpDown4, 1, 13);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCountNumericUpDown4, 2, 13);
            this.tableLayoutPanel15.Controls.Add(this.divideLossAmountNumericUpDown4, 3, 13);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCheckBox5, 0, 14);
            this.tableLayoutPanel15.Controls.Add(this.divideLossRateNumericUpDown5, 1, 14);
            this.tableLayoutPanel15.Controls.Add(this.divideLossCountNumericUpDown5, 2, 14);
            this.tableLayoutPanel15.Controls.Add(this.divideLossAmountNumericUpDown5, 3, 14);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 15;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // divideCheckBox
            // 
            this.divideCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox.AutoSize = true;
            this.divideCheckBox.Name = "divideCheckBox";
            this.divideCheckBox.Text = "분할매도";
            // 
            // dividePanel
            // 
            dividePanel.AutoSize = true;
            dividePanel.Controls.Add(this.divideRadioButton1);
            dividePanel.Controls.Add(this.divideRadioButton2);
            dividePanel.Name = "dividePanel";
            // 
            // divideRadioButton1
            // 
            this.divideRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideRadioButton1.AutoSize = true;
            this.divideRadioButton1.Checked = true;
            this.divideRadioButton1.Name = "divideRadioButton1";
            this.divideRadioButton1.Text = "수량 비율(%)";
            // 
            // divideRadioButton2
            // 
            this.divideRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideRadioButton2.AutoSize = true;
            this.divideRadioButton2.Name = "divideRadioButton2";
            this.divideRadioButton2.Text = "금액($)";
            // 
            // divideLabel1
            // 
            this.divideLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLabel1.AutoSize = true;
            this.divideLabel1.Name = "divideLabel1";
            this.divideLabel1.Text = "차수 / 수익률(%)";
            // 
            // divideLabel2
            // 
            this.divideLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLabel2.AutoSize = true;
            this.divideLabel2.Name = "divideLabel2";
            this.divideLabel2.Text = "비율(%) / 금액($)";
            // 
            // divideCheckBox1
            // 
            this.divideCheckBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox1.AutoSize = true;
            this.divideCheckBox1.Name = "divideCheckBox1";
            this.divideCheckBox1.Text = "1차";
            // 
            // divideRateNumericUpDown1
            // 
            this.divideRateNumericUpDown1.DecimalPlaces = 2;
            this.divideRateNumericUpDown1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.divideRateNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideRateNumericUpDown1.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.divideRateNumericUpDown1.Name = "divideRateNumericUpDown1";
            // 
            // divideCountNumericUpDown1
            // 
            this.divideCountNumericUpDown1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideCountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideCountNumericUpDown1.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideCountNumericUpDown1.Name = "divideCountNumericUpDown1";
            // 
            // divideAmountNumericUpDown1
            // 
            this.divideAmountNumericUpDown1.DecimalPlaces = 2;
            this.divideAmountNumericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideAmountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideAmountNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideAmountNumericUpDown1.Name = "divideAmountNumericUpDown1";
            // 
            // divideCheckBox2
            // 
            this.divideCheckBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox2.AutoSize = true;
            this.divideCheckBox2.Name = "divideCheckBox2";
            this.divideCheckBox2.Text = "2차";
            // 
            // divideRateNumericUpDown2
            // 
            this.divideRateNumericUpDown2.DecimalPlaces = 2;
            this.divideRateNumericUpDown2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.divideRateNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideRateNumericUpDown2.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.divideRateNumericUpDown2.Name = "divideRateNumericUpDown2";
            // 
            // divideCountNumericUpDown2
            // 
            this.divideCountNumericUpDown2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideCountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideCountNumericUpDown2.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideCountNumericUpDown2.Name = "divideCountNumericUpDown2";
            // 
            // divideAmountNumericUpDown2
            // 
            this.divideAmountNumericUpDown2.DecimalPlaces = 2;
            this.divideAmountNumericUpDown2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideAmountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideAmountNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideAmountNumericUpDown2.Name = "divideAmountNumericUpDown2";
            // 
            // divideCheckBox3
            // 
            this.divideCheckBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox3.AutoSize = true;
            this.divideCheckBox3.Name = "divideCheckBox3";
            this.divideCheckBox3.Text = "3차";
            // 
            // divideRateNumericUpDown3
            // 
            this.divideRateNumericUpDown3.DecimalPlaces = 2;
            this.divideRateNumericUpDown3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.divideRateNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideRateNumericUpDown3.Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.divideRateNumericUpDown3.Name = "divideRateNumericUpDown3";
            // 
            // divideCountNumericUpDown3
            // 
            this.divideCountNumericUpDown3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideCountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideCountNumericUpDown3.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideCountNumericUpDown3.Name = "divideCountNumericUpDown3";
            // 
            // divideAmountNumericUpDown3
            // 
            this.divideAmountNumericUpDown3.DecimalPlaces = 2;
            this.divideAmountNumericUpDown3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideAmountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideAmountNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideAmountNumericUpDown3.Name = "divideAmountNumericUpDown3";
            // 
            // divideCheckBox4
            // 
            this.divideCheckBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox4.AutoSize = true;
            this.divideCheckBox4.Name = "divideCheckBox4";
            this.divideCheckBox4.Text = "4차";
            // 
            // divideRateNumericUpDown4
            // 
            this.divideRateNumericUpDown4.DecimalPlaces = 2;
            this.divideRateNumericUpDown4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.divideRateNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideRateNumericUpDown4.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.divideRateNumericUpDown4.Name = "divideRateNumericUpDown4";
            // 
            // divideCountNumericUpDown4
            // 
            this.divideCountNumericUpDown4.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideCountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideCountNumericUpDown4.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideCountNumericUpDown4.Name = "divideCountNumericUpDown4";
            // 
            // divideAmountNumericUpDown4
            // 
            this.divideAmountNumericUpDown4.DecimalPlaces = 2;
            this.divideAmountNumericUpDown4.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideAmountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideAmountNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideAmountNumericUpDown4.Name = "divideAmountNumericUpDown4";
            // 
            // divideCheckBox5
            // 
            this.divideCheckBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideCheckBox5.AutoSize = true;
            this.divideCheckBox5.Name = "divideCheckBox5";
            this.divideCheckBox5.Text = "5차";
            // 
            // divideRateNumericUpDown5
            // 
            this.divideRateNumericUpDown5.DecimalPlaces = 2;
            this.divideRateNumericUpDown5.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.divideRateNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideRateNumericUpDown5.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.divideRateNumericUpDown5.Name = "divideRateNumericUpDown5";
            // 
            // divideCountNumericUpDown5
            // 
            this.divideCountNumericUpDown5.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideCountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideCountNumericUpDown5.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideCountNumericUpDown5.Name = "divideCountNumericUpDown5";
            // 
            // divideAmountNumericUpDown5
            // 
            this.divideAmountNumericUpDown5.DecimalPlaces = 2;
            this.divideAmountNumericUpDown5.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideAmountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideAmountNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideAmountNumericUpDown5.Name = "divideAmountNumericUpDown5";
            // 
            // divideResetSellCheckBox
            // 
            this.divideResetSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideResetSellCheckBox.AutoSize = true;
            this.divideResetSellCheckBox.Name = "divideResetSellCheckBox";
            this.divideResetSellCheckBox.Text = "분할매도 후 수익률 이하시 잔량매도(%)";
            // 
            // divideResetSellNumericUpDown
            // 
            this.divideResetSellNumericUpDown.DecimalPlaces = 2;
            this.divideResetSellNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideResetSellNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideResetSellNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.divideResetSellNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.divideResetSellNumericUpDown.Name = "divideResetSellNumericUpDown";
            // 
            // divideLossCheckBox
            // 
            this.divideLossCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox.AutoSize = true;
            this.divideLossCheckBox.Name = "divideLossCheckBox";
            this.divideLossCheckBox.Text = "손실 분할매도";
            // 
            // divideLossPanel
            // 
            divideLossPanel.AutoSize = true;
            divideLossPanel.Controls.Add(this.divideLossRadioButton1);
            divideLossPanel.Controls.Add(this.divideLossRadioButton2);
            divideLossPanel.Name = "divideLossPanel";
            // 
            // divideLossRadioButton1
            // 
            this.divideLossRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossRadioButton1.AutoSize = true;
            this.divideLossRadioButton1.Checked = true;
            this.divideLossRadioButton1.Name = "divideLossRadioButton1";
            this.divideLossRadioButton1.Text = "수량 비율(%)";
            // 
            // divideLossRadioButton2
            // 
            this.divideLossRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossRadioButton2.AutoSize = true;
            this.divideLossRadioButton2.Name = "divideLossRadioButton2";
            this.divideLossRadioButton2.Text = "금액($)";
            // 
            // divideLossLabel1
            // 
            this.divideLossLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossLabel1.AutoSize = true;
            this.divideLossLabel1.Name = "divideLossLabel1";
            this.divideLossLabel1.Text = "차수 / 손실률(%)";
            // 
            // divideLossLabel2
            // 
            this.divideLossLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossLabel2.AutoSize = true;
            this.divideLossLabel2.Name = "divideLossLabel2";
            this.divideLossLabel2.Text = "비율(%) / 금액($)";
            // 
            // divideLossCheckBox1
            // 
            this.divideLossCheckBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox1.AutoSize = true;
            this.divideLossCheckBox1.Name = "divideLossCheckBox1";
            this.divideLossCheckBox1.Text = "1차";
            // 
            // divideLossRateNumericUpDown1
            // 
            this.divideLossRateNumericUpDown1.DecimalPlaces = 2;
            this.divideLossRateNumericUpDown1.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.divideLossRateNumericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideLossRateNumericUpDown1.Value = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown1.Name = "divideLossRateNumericUpDown1";
            // 
            // divideLossCountNumericUpDown1
            // 
            this.divideLossCountNumericUpDown1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossCountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideLossCountNumericUpDown1.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideLossCountNumericUpDown1.Name = "divideLossCountNumericUpDown1";
            // 
            // divideLossAmountNumericUpDown1
            // 
            this.divideLossAmountNumericUpDown1.DecimalPlaces = 2;
            this.divideLossAmountNumericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideLossAmountNumericUpDown1.Size = new System.Drawing.Size(100, 21);
            this.divideLossAmountNumericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossAmountNumericUpDown1.Name = "divideLossAmountNumericUpDown1";
            // 
            // divideLossCheckBox2
            // 
            this.divideLossCheckBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox2.AutoSize = true;
            this.divideLossCheckBox2.Name = "divideLossCheckBox2";
            this.divideLossCheckBox2.Text = "2차";
            // 
            // divideLossRateNumericUpDown2
            // 
            this.divideLossRateNumericUpDown2.DecimalPlaces = 2;
            this.divideLossRateNumericUpDown2.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.divideLossRateNumericUpDown2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideLossRateNumericUpDown2.Value = new decimal(new int[] { 4, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown2.Name = "divideLossRateNumericUpDown2";
            // 
            // divideLossCountNumericUpDown2
            // 
            this.divideLossCountNumericUpDown2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossCountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideLossCountNumericUpDown2.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideLossCountNumericUpDown2.Name = "divideLossCountNumericUpDown2";
            // 
            // divideLossAmountNumericUpDown2
            // 
            this.divideLossAmountNumericUpDown2.DecimalPlaces = 2;
            this.divideLossAmountNumericUpDown2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideLossAmountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.divideLossAmountNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossAmountNumericUpDown2.Name = "divideLossAmountNumericUpDown2";
            // 
            // divideLossCheckBox3
            // 
            this.divideLossCheckBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox3.AutoSize = true;
            this.divideLossCheckBox3.Name = "divideLossCheckBox3";
            this.divideLossCheckBox3.Text = "3차";
            // 
            // divideLossRateNumericUpDown3
            // 
            this.divideLossRateNumericUpDown3.DecimalPlaces = 2;
            this.divideLossRateNumericUpDown3.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.divideLossRateNumericUpDown3.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideLossRateNumericUpDown3.Value = new decimal(new int[] { 6, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown3.Name = "divideLossRateNumericUpDown3";
            // 
            // divideLossCountNumericUpDown3
            // 
            this.divideLossCountNumericUpDown3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossCountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideLossCountNumericUpDown3.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideLossCountNumericUpDown3.Name = "divideLossCountNumericUpDown3";
            // 
            // divideLossAmountNumericUpDown3
            // 
            this.divideLossAmountNumericUpDown3.DecimalPlaces = 2;
            this.divideLossAmountNumericUpDown3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideLossAmountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.divideLossAmountNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossAmountNumericUpDown3.Name = "divideLossAmountNumericUpDown3";
            // 
            // divideLossCheckBox4
            // 
            this.divideLossCheckBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox4.AutoSize = true;
            this.divideLossCheckBox4.Name = "divideLossCheckBox4";
            this.divideLossCheckBox4.Text = "4차";
            // 
            // divideLossRateNumericUpDown4
            // 
            this.divideLossRateNumericUpDown4.DecimalPlaces = 2;
            this.divideLossRateNumericUpDown4.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.divideLossRateNumericUpDown4.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideLossRateNumericUpDown4.Value = new decimal(new int[] { 8, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown4.Name = "divideLossRateNumericUpDown4";
            // 
            // divideLossCountNumericUpDown4
            // 
            this.divideLossCountNumericUpDown4.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossCountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideLossCountNumericUpDown4.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideLossCountNumericUpDown4.Name = "divideLossCountNumericUpDown4";
            // 
            // divideLossAmountNumericUpDown4
            // 
            this.divideLossAmountNumericUpDown4.DecimalPlaces = 2;
            this.divideLossAmountNumericUpDown4.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideLossAmountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.divideLossAmountNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossAmountNumericUpDown4.Name = "divideLossAmountNumericUpDown4";
            // 
            // divideLossCheckBox5
            // 
            this.divideLossCheckBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.divideLossCheckBox5.AutoSize = true;
            this.divideLossCheckBox5.Name = "divideLossCheckBox5";
            this.divideLossCheckBox5.Text = "5차";
            // 
            // divideLossRateNumericUpDown5
            // 
            this.divideLossRateNumericUpDown5.DecimalPlaces = 2;
            this.divideLossRateNumericUpDown5.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.divideLossRateNumericUpDown5.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideLossRateNumericUpDown5.Value = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.divideLossRateNumericUpDown5.Name = "divideLossRateNumericUpDown5";
            // 
            // divideLossCountNumericUpDown5
            // 
            this.divideLossCountNumericUpDown5.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossCountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideLossCountNumericUpDown5.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.divideLossCountNumericUpDown5.Name = "divideLossCountNumericUpDown5";
            // 
            // divideLossAmountNumericUpDown5
            // 
            this.divideLossAmountNumericUpDown5.DecimalPlaces = 2;
            this.divideLossAmountNumericUpDown5.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.divideLossAmountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.divideLossAmountNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.divideLossAmountNumericUpDown5.Name = "divideLossAmountNumericUpDown5";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.tableLayoutPanel4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "매수 조건식 / 매수금액($)";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown3, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown4, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox5, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown5, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox6, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown6, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.buyConditionComboBox7, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.buyCondAmountNumericUpDown7, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.useOnecAmoutCheckBox, 0, 7);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 8;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // buyConditionComboBox
            // 
            this.buyConditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox.FormattingEnabled = true;
            this.buyConditionComboBox.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox.Name = "buyConditionComboBox";
            // 
            // buyCondAmountNumericUpDown
            // 
            this.buyCondAmountNumericUpDown.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown.Name = "buyCondAmountNumericUpDown";
            // 
            // buyConditionComboBox2
            // 
            this.buyConditionComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox2.FormattingEnabled = true;
            this.buyConditionComboBox2.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox2.Name = "buyConditionComboBox2";
            // 
            // buyCondAmountNumericUpDown2
            // 
            this.buyCondAmountNumericUpDown2.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown2.Name = "buyCondAmountNumericUpDown2";
            // 
            // buyConditionComboBox3
            // 
            this.buyConditionComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox3.FormattingEnabled = true;
            this.buyConditionComboBox3.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox3.Name = "buyConditionComboBox3";
            // 
            // buyCondAmountNumericUpDown3
            // 
            this.buyCondAmountNumericUpDown3.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown3.Name = "buyCondAmountNumericUpDown3";
            // 
            // buyConditionComboBox4
            // 
            this.buyConditionComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox4.FormattingEnabled = true;
            this.buyConditionComboBox4.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox4.Name = "buyConditionComboBox4";
            // 
            // buyCondAmountNumericUpDown4
            // 
            this.buyCondAmountNumericUpDown4.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown4.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown4.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown4.Name = "buyCondAmountNumericUpDown4";
            // 
            // buyConditionComboBox5
            // 
            this.buyConditionComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox5.FormattingEnabled = true;
            this.buyConditionComboBox5.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox5.Name = "buyConditionComboBox5";
            // 
            // buyCondAmountNumericUpDown5
            // 
            this.buyCondAmountNumericUpDown5.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown5.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown5.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown5.Name = "buyCondAmountNumericUpDown5";
            // 
            // buyConditionComboBox6
            // 
            this.buyConditionComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox6.FormattingEnabled = true;
            this.buyConditionComboBox6.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox6.Name = "buyConditionComboBox6";
            // 
            // buyCondAmountNumericUpDown6
            // 
            this.buyCondAmountNumericUpDown6.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown6.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown6.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown6.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown6.Name = "buyCondAmountNumericUpDown6";
            // 
            // buyConditionComboBox7
            // 
            this.buyConditionComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyConditionComboBox7.FormattingEnabled = true;
            this.buyConditionComboBox7.Size = new System.Drawing.Size(260, 20);
            this.buyConditionComboBox7.Name = "buyConditionComboBox7";
            // 
            // buyCondAmountNumericUpDown7
            // 
            this.buyCondAmountNumericUpDown7.DecimalPlaces = 2;
            this.buyCondAmountNumericUpDown7.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.buyCondAmountNumericUpDown7.Size = new System.Drawing.Size(100, 21);
            this.buyCondAmountNumericUpDown7.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.buyCondAmountNumericUpDown7.Name = "buyCondAmountNumericUpDown7";
            // 
            // useOnecAmoutCheckBox
            // 
            this.useOnecAmoutCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.useOnecAmoutCheckBox.AutoSize = true;
            this.useOnecAmoutCheckBox.Name = "useOnecAmoutCheckBox";
            this.useOnecAmoutCheckBox.Text = "1회 매수금액 사용";
            // 
            // groupBox11
            // 
            this.groupBox11.AutoSize = true;
            this.groupBox11.Controls.Add(this.tableLayoutPanel11);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Text = "매도 조건식 / 매도비율(%)";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.Controls.Add(this.sellConditionComboBox, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.sellCondRateNumericUpDown, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.sellConditionComboBox2, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.sellCondRateNumericUpDown2, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.sellConditionComboBox3, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.sellCondRateNumericUpDown3, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.sellRateAllCheckBox, 0, 3);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 4;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // sellConditionComboBox
            // 
            this.sellConditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sellConditionComboBox.FormattingEnabled = true;
            this.sellConditionComboBox.Size = new System.Drawing.Size(260, 20);
            this.sellConditionComboBox.Name = "sellConditionComboBox";
            // 
            // sellCondRateNumericUpDown
            // 
            this.sellCondRateNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.sellCondRateNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown.Name = "sellCondRateNumericUpDown";
            // 
            // sellConditionComboBox2
            // 
            this.sellConditionComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sellConditionComboBox2.FormattingEnabled = true;
            this.sellConditionComboBox2.Size = new System.Drawing.Size(260, 20);
            this.sellConditionComboBox2.Name = "sellConditionComboBox2";
            // 
            // sellCondRateNumericUpDown2
            // 
            this.sellCondRateNumericUpDown2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown2.Size = new System.Drawing.Size(100, 21);
            this.sellCondRateNumericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown2.Name = "sellCondRateNumericUpDown2";
            // 
            // sellConditionComboBox3
            // 
            this.sellConditionComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sellConditionComboBox3.FormattingEnabled = true;
            this.sellConditionComboBox3.Size = new System.Drawing.Size(260, 20);
            this.sellConditionComboBox3.Name = "sellConditionComboBox3";
            // 
            // sellCondRateNumericUpDown3
            // 
            this.sellCondRateNumericUpDown3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown3.Size = new System.Drawing.Size(100, 21);
            this.sellCondRateNumericUpDown3.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.sellCondRateNumericUpDown3.Name = "sellCondRateNumericUpDown3";
            // 
            // sellRateAllCheckBox
            // 
            this.sellRateAllCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sellRateAllCheckBox.AutoSize = true;
            this.sellRateAllCheckBox.Name = "sellRateAllCheckBox";
            this.sellRateAllCheckBox.Text = "가능수량 전체매도";
            // 
            // groupBox9
            // 
            this.groupBox9.AutoSize = true;
            this.groupBox9.Controls.Add(this.tableLayoutPanel8);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Text = "조건식 분할매수";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.tradingviewCheckBox, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel8.Controls.Add(tradingviewPanel, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewPercentNumericUpDown, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewCountNumericUpDown, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewMaxCheckBox, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewMaxNumericUpDown, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewMaxCountCheckBox, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.tradingviewMaxCountNumericUpDown, 1, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // tradingviewCheckBox
            // 
            this.tradingviewCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tradingviewCheckBox.AutoSize = true;
            this.tradingviewCheckBox.Name = "tradingviewCheckBox";
            this.tradingviewCheckBox.Text = "보유종목 조건식 분할매수";
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "분할매수 금액";
            // 
            // tradingviewPanel
            // 
            tradingviewPanel.AutoSize = true;
            tradingviewPanel.Controls.Add(this.tradingviewRadioButton1);
            tradingviewPanel.Controls.Add(this.tradingviewRadioButton2);
            tradingviewPanel.Name = "tradingviewPanel";
            // 
            // tradingviewRadioButton1
            // 
            this.tradingviewRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tradingviewRadioButton1.AutoSize = true;
            this.tradingviewRadioButton1.Name = "tradingviewRadioButton1";
            this.tradingviewRadioButton1.Text = "매입금액 비율(%)";
            // 
            // tradingviewRadioButton2
            // 
            this.tradingviewRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tradingviewRadioButton2.AutoSize = true;
            this.tradingviewRadioButton2.Checked = true;
            this.tradingviewRadioButton2.Name = "tradingviewRadioButton2";
            this.tradingviewRadioButton2.Text = "금액($)";
            // 
            // tradingviewPercentNumericUpDown
            // 
            this.tradingviewPercentNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.tradingviewPercentNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tradingviewPercentNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.tradingviewPercentNumericUpDown.Name = "tradingviewPercentNumericUpDown";
            // 
            // tradingviewCountNumericUpDown
            // 
            this.tradingviewCountNumericUpDown.DecimalPlaces = 2;
            this.tradingviewCountNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.tradingviewCountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tradingviewCountNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.tradingviewCountNumericUpDown.Name = "tradingviewCountNumericUpDown";
            // 
            // tradingviewMaxCheckBox
            // 
            this.tradingviewMaxCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tradingviewMaxCheckBox.AutoSize = true;
            this.tradingviewMaxCheckBox.Name = "tradingviewMaxCheckBox";
            this.tradingviewMaxCheckBox.Text = "최대 매입금액($)";
            // 
            // tradingviewMaxNumericUpDown
            // 
            this.tradingviewMaxNumericUpDown.DecimalPlaces = 2;
            this.tradingviewMaxNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.tradingviewMaxNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tradingviewMaxNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.tradingviewMaxNumericUpDown.Name = "tradingviewMaxNumericUpDown";
            // 
            // tradingviewMaxCountCheckBox
            // 
            this.tradingviewMaxCountCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tradingviewMaxCountCheckBox.AutoSize = true;
            this.tradingviewMaxCountCheckBox.Name = "tradingviewMaxCountCheckBox";
            this.tradingviewMaxCountCheckBox.Text = "최대 분할매수횟수";
            // 
            // tradingviewMaxCountNumericUpDown
            // 
            this.tradingviewMaxCountNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.tradingviewMaxCountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tradingviewMaxCountNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.tradingviewMaxCountNumericUpDown.Name = "tradingviewMaxCountNumericUpDown";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "트레이딩뷰 자동매매";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.autoTradingBuyCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.autoTradingSellCheckBox, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // autoTradingBuyCheckBox
            // 
            this.autoTradingBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoTradingBuyCheckBox.AutoSize = true;
            this.autoTradingBuyCheckBox.Checked = true;
            this.autoTradingBuyCheckBox.Name = "autoTradingBuyCheckBox";
            this.autoTradingBuyCheckBox.Text = "트레이딩뷰 자동매수";
            // 
            // autoTradingSellCheckBox
            // 
            this.autoTradingSellCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoTradingSellCheckBox.AutoSize = true;
            this.autoTradingSellCheckBox.Checked = true;
            this.autoTradingSellCheckBox.Name = "autoTradingSellCheckBox";
            this.autoTradingSellCheckBox.Text = "트레이딩뷰 자동매도";
            // 
            // groupBox19
            // 
            this.groupBox19.AutoSize = true;
            this.groupBox19.Controls.Add(this.tableLayoutPanel19);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Text = "트레이딩뷰 분할매수";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.ColumnCount = 3;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.Controls.Add(this.tvDivideCheckBox, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.tvReBuyCheckBox, 1, 0);
            this.tableLayoutPanel19.Controls.Add(tvPanel, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.tvPercentNumericUpDown, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.tvCountNumericUpDown, 2, 1);
            this.tableLayoutPanel19.Controls.Add(this.tvMaxCheckBox, 0, 2);
            this.tableLayoutPanel19.Controls.Add(this.tvMaxNumericUpDown, 1, 2);
            this.tableLayoutPanel19.Controls.Add(this.tvMaxCountCheckBox, 0, 3);
            this.tableLayoutPanel19.Controls.Add(this.tvMaxCountNumericUpDown, 1, 3);
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 4;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // tvDivideCheckBox
            // 
            this.tvDivideCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvDivideCheckBox.AutoSize = true;
            this.tvDivideCheckBox.Name = "tvDivideCheckBox";
            this.tvDivideCheckBox.Text = "보유종목 분할매수";
            // 
            // tvReBuyCheckBox
            // 
            this.tvReBuyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvReBuyCheckBox.AutoSize = true;
            this.tvReBuyCheckBox.Name = "tvReBuyCheckBox";
            this.tvReBuyCheckBox.Text = "재매수 허용";
            // 
            // tvPanel
            // 
            tvPanel.AutoSize = true;
            tvPanel.Controls.Add(this.tvRadioButton1);
            tvPanel.Controls.Add(this.tvRadioButton2);
            tvPanel.Name = "tvPanel";
            // 
            // tvRadioButton1
            // 
            this.tvRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvRadioButton1.AutoSize = true;
            this.tvRadioButton1.Name = "tvRadioButton1";
            this.tvRadioButton1.Text = "매입금액 비율(%)";
            // 
            // tvRadioButton2
            // 
            this.tvRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvRadioButton2.AutoSize = true;
            this.tvRadioButton2.Checked = true;
            this.tvRadioButton2.Name = "tvRadioButton2";
            this.tvRadioButton2.Text = "금액($)";
            // 
            // tvPercentNumericUpDown
            // 
            this.tvPercentNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.tvPercentNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tvPercentNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.tvPercentNumericUpDown.Name = "tvPercentNumericUpDown";
            // 
            // tvCountNumericUpDown
            // 
            this.tvCountNumericUpDown.DecimalPlaces = 2;
            this.tvCountNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.tvCountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tvCountNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.tvCountNumericUpDown.Name = "tvCountNumericUpDown";
            // 
            // tvMaxCheckBox
            // 
            this.tvMaxCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvMaxCheckBox.AutoSize = true;
            this.tvMaxCheckBox.Name = "tvMaxCheckBox";
            this.tvMaxCheckBox.Text = "최대 매입금액($)";
            // 
            // tvMaxNumericUpDown
            // 
            this.tvMaxNumericUpDown.DecimalPlaces = 2;
            this.tvMaxNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.tvMaxNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tvMaxNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.tvMaxNumericUpDown.Name = "tvMaxNumericUpDown";
            // 
            // tvMaxCountCheckBox
            // 
            this.tvMaxCountCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tvMaxCountCheckBox.AutoSize = true;
            this.tvMaxCountCheckBox.Name = "tvMaxCountCheckBox";
            this.tvMaxCountCheckBox.Text = "최대 분할매수횟수";
            // 
            // tvMaxCountNumericUpDown
            // 
            this.tvMaxCountNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.tvMaxCountNumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.tvMaxCountNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.tvMaxCountNumericUpDown.Name = "tvMaxCountNumericUpDown";
            // 
            // groupBox18
            // 
            this.groupBox18.AutoSize = true;
            this.groupBox18.Controls.Add(this.tableLayoutPanel18);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Text = "인증키";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.ColumnCount = 5;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.approveKeyTextBox, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.btnViewApproveKey, 2, 0);
            this.tableLayoutPanel18.Controls.Add(this.approveButton, 3, 0);
            this.tableLayoutPanel18.Controls.Add(this.approveCheckButton, 4, 0);
            this.tableLayoutPanel18.Controls.Add(this.label20, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.periodStartLabel, 1, 1);
            this.tableLayoutPanel18.Controls.Add(this.label21, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.periodEndLabel, 1, 2);
            this.tableLayoutPanel18.Controls.Add(this.label22, 0, 3);
            this.tableLayoutPanel18.Controls.Add(this.periodTermLabel, 1, 3);
            this.tableLayoutPanel18.Controls.Add(this.label25, 0, 4);
            this.tableLayoutPanel18.Controls.Add(this.periodApproveLabel, 1, 4);
            this.tableLayoutPanel18.Controls.Add(this.label27, 0, 5);
            this.tableLayoutPanel18.Controls.Add(this.approveDescLabel, 1, 5);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 6;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Text = "인증키";
            // 
            // approveKeyTextBox
            // 
            this.approveKeyTextBox.Size = new System.Drawing.Size(240, 21);
            this.approveKeyTextBox.Name = "approveKeyTextBox";
            // 
            // btnViewApproveKey
            // 
            this.btnViewApproveKey.Size = new System.Drawing.Size(70, 28);
            this.btnViewApproveKey.UseVisualStyleBackColor = true;
            this.btnViewApproveKey.Name = "btnViewApproveKey";
            this.btnViewApproveKey.Text = "숨기기";
            // 
            // approveButton
            // 
            this.approveButton.Size = new System.Drawing.Size(110, 28);
            this.approveButton.UseVisualStyleBackColor = true;
            this.approveButton.Name = "approveButton";
            this.approveButton.Text = "인증키 등록";
            // 
            // approveCheckButton
            // 
            this.approveCheckButton.Size = new System.Drawing.Size(110, 28);
            this.approveCheckButton.UseVisualStyleBackColor = true;
            this.approveCheckButton.Name = "approveCheckButton";
            this.approveCheckButton.Text = "인증확인";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Text = "시작일";
            // 
            // periodStartLabel
            // 
            this.periodStartLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.periodStartLabel.AutoSize = true;
            this.periodStartLabel.Name = "periodStartLabel";
            this.periodStartLabel.Text = "-";
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Text = "종료일";
            // 
            // periodEndLabel
            // 
            this.periodEndLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.periodEndLabel.AutoSize = true;
            this.periodEndLabel.Name = "periodEndLabel";
            this.periodEndLabel.Text = "-";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Text = "남은일수";
            // 
            // periodTermLabel
            // 
            this.periodTermLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.periodTermLabel.AutoSize = true;
            this.periodTermLabel.Name = "periodTermLabel";
            this.periodTermLabel.Text = "-";
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.Text = "승인상태";
            // 
            // periodApproveLabel
            // 
            this.periodApproveLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.periodApproveLabel.AutoSize = true;
            this.periodApproveLabel.Name = "periodApproveLabel";
            this.periodApproveLabel.Text = "-";
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Text = "설명";
            // 
            // approveDescLabel
            // 
            this.approveDescLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.approveDescLabel.AutoSize = true;
            this.approveDescLabel.Name = "approveDescLabel";
            this.approveDescLabel.Text = "-";
            // 
            // groupBox17
            // 
            this.groupBox17.AutoSize = true;
            this.groupBox17.Controls.Add(this.tableLayoutPanel17);
            this.groupBox17.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Text = "API KEY / 텔레그램";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.apiKeyTextBox, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.btnViewApiKey, 2, 0);
            this.tableLayoutPanel17.Controls.Add(this.label38, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.secretKeyTextBox, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.btnViewSecretKey, 2, 1);
            this.tableLayoutPanel17.Controls.Add(this.telegramCheckBox, 0, 2);
            this.tableLayoutPanel17.Controls.Add(this.label18, 0, 3);
            this.tableLayoutPanel17.Controls.Add(this.telegramTokenTextBox, 1, 3);
            this.tableLayoutPanel17.Controls.Add(this.btnViewToken, 2, 3);
            this.tableLayoutPanel17.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel17.Controls.Add(this.telegramChatIdTextBox, 1, 4);
            this.tableLayoutPanel17.Controls.Add(this.btnViewChatId, 2, 4);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 5;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "API KEY";
            // 
            // apiKeyTextBox
            // 
            this.apiKeyTextBox.Size = new System.Drawing.Size(240, 21);
            this.apiKeyTextBox.Name = "apiKeyTextBox";
            // 
            // btnViewApiKey
            // 
            this.btnViewApiKey.Size = new System.Drawing.Size(70, 28);
            this.btnViewApiKey.UseVisualStyleBackColor = true;
            this.btnViewApiKey.Name = "btnViewApiKey";
            this.btnViewApiKey.Text = "숨기기";
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Text = "SECRET KEY";
            // 
            // secretKeyTextBox
            // 
            this.secretKeyTextBox.Size = new System.Drawing.Size(240, 21);
            this.secretKeyTextBox.Name = "secretKeyTextBox";
            // 
            // btnViewSecretKey
            // 
            this.btnViewSecretKey.Size = new System.Drawing.Size(70, 28);
            this.btnViewSecretKey.UseVisualStyleBackColor = true;
            this.btnViewSecretKey.Name = "btnViewSecretKey";
            this.btnViewSecretKey.Text = "숨기기";
            // 
            // telegramCheckBox
            // 
            this.telegramCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.telegramCheckBox.AutoSize = true;
            this.telegramCheckBox.Name = "telegramCheckBox";
            this.telegramCheckBox.Text = "텔레그램 사용";
            this.toolTip1.SetToolTip(this.telegramCheckBox, "매매 내역을 텔레그램으로 보냅니다.");
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Text = "텔레그램 토큰";
            // 
            // telegramTokenTextBox
            // 
            this.telegramTokenTextBox.Size = new System.Drawing.Size(240, 21);
            this.telegramTokenTextBox.Name = "telegramTokenTextBox";
            // 
            // btnViewToken
            // 
            this.btnViewToken.Size = new System.Drawing.Size(70, 28);
            this.btnViewToken.UseVisualStyleBackColor = true;
            this.btnViewToken.Name = "btnViewToken";
            this.btnViewToken.Text = "숨기기";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "텔레그램 Chat ID";
            // 
            // telegramChatIdTextBox
            // 
            this.telegramChatIdTextBox.Size = new System.Drawing.Size(240, 21);
            this.telegramChatIdTextBox.Name = "telegramChatIdTextBox";
            // 
            // btnViewChatId
            // 
            this.btnViewChatId.Size = new System.Drawing.Size(70, 28);
            this.btnViewChatId.UseVisualStyleBackColor = true;
            this.btnViewChatId.Name = "btnViewChatId";
            this.btnViewChatId.Text = "숨기기";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 12;
            this.tableLayoutPanel6.Controls.Add(this.saveButton, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.loadButton, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.sep1Panel, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.buyResetButton, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.allSellStockButton, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.sep2Panel, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.updateButton, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.manualButton, 7, 0);
            this.tableLayoutPanel6.Controls.Add(this.sep3Panel, 8, 0);
            this.tableLayoutPanel6.Controls.Add(this.exitButton, 9, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            // 
            // saveButton
            // 
            this.saveButton.Size = new System.Drawing.Size(80, 28);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "설정저장";
            // 
            // loadButton
            // 
            this.loadButton.Size = new System.Drawing.Size(80, 28);
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Name = "loadButton";
            this.loadButton.Text = "설정불러오기";
            // 
            // sep1Panel
            // 
            this.sep1Panel.Size = new System.Drawing.Size(12, 28);
            this.sep1Panel.Name = "sep1Panel";
            // 
            // buyResetButton
            // 
            this.buyResetButton.Size = new System.Drawing.Size(80, 28);
            this.buyResetButton.UseVisualStyleBackColor = true;
            this.buyResetButton.Name = "buyResetButton";
            this.buyResetButton.Text = "매수초기화";
            // 
            // allSellStockButton
            // 
            this.allSellStockButton.Size = new System.Drawing.Size(80, 28);
            this.allSellStockButton.UseVisualStyleBackColor = true;
            this.allSellStockButton.Name = "allSellStockButton";
            this.allSellStockButton.Text = "전체매도";
            // 
            // sep2Panel
            // 
            this.sep2Panel.Size = new System.Drawing.Size(12, 28);
            this.sep2Panel.Name = "sep2Panel";
            // 
            // updateButton
            // 
            this.updateButton.Size = new System.Drawing.Size(80, 28);
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Name = "updateButton";
            this.updateButton.Text = "업데이트";
            // 
            // manualButton
            // 
            this.manualButton.Size = new System.Drawing.Size(80, 28);
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Name = "manualButton";
            this.manualButton.Text = "매뉴얼";
            // 
            // sep3Panel
            // 
            this.sep3Panel.Size = new System.Drawing.Size(12, 28);
            this.sep3Panel.Name = "sep3Panel";
            // 
            // exitButton
            // 
            this.exitButton.Size = new System.Drawing.Size(80, 28);
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Name = "exitButton";
            this.exitButton.Text = "종료";
            // 
            // stockDataGridView
            // 
            this.stockDataGridView.AllowUserToAddRows = false;
            this.stockDataGridView.AllowUserToDeleteRows = false;
            this.stockDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stockDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.잔고_구분,
            this.잔고_매도,
            this.잔고_절반매도,
            this.잔고_매도제외,
            this.잔고_매수제외,
            this.잔고_종목명,
            this.잔고_평가손익,
            this.잔고_수익률,
            this.잔고_매입가,
            this.잔고_보유수량,
            this.잔고_가능수량,
            this.잔고_현재가,
            this.잔고_매입금액,
            this.잔고_평가금액,
            this.잔고_조건식매수횟수,
            this.잔고_트레이딩뷰매수횟수,
            this.잔고_분할매수횟수,
            this.잔고_분할매수횟수이익,
            this.잔고_분할매도횟수,
            this.잔고_분할매도횟수손실,
            this.잔고_목표수익율,
            this.잔고_스탑기준율,
            this.잔고_목표수익율손실,
            this.잔고_스탑기준율손실,
            this.잔고_매도보류,
            this.잔고_강제청산,
            this.잔고_수수료합,
            this.잔고_세금,
            this.잔고_종목코드});
            this.stockDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockDataGridView.Name = "stockDataGridView";
            this.stockDataGridView.RowHeadersVisible = false;
            this.stockDataGridView.RowTemplate.Height = 23;
            this.stockDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 잔고_구분
            // 
            this.잔고_구분.HeaderText = "구분";
            this.잔고_구분.Name = "잔고_구분";
            this.잔고_구분.ReadOnly = true;
            this.잔고_구분.Width = 80;
            // 
            // 잔고_매도
            // 
            this.잔고_매도.HeaderText = "매도";
            this.잔고_매도.Name = "잔고_매도";
            this.잔고_매도.Text = "매도";
            this.잔고_매도.UseColumnTextForButtonValue = true;
            this.잔고_매도.Width = 60;
            // 
            // 잔고_절반매도
            // 
            this.잔고_절반매도.HeaderText = "절반매도";
            this.잔고_절반매도.Name = "잔고_절반매도";
            this.잔고_절반매도.Text = "절반매도";
            this.잔고_절반매도.UseColumnTextForButtonValue = true;
            this.잔고_절반매도.Width = 60;
            // 
            // 잔고_매도제외
            // 
            this.잔고_매도제외.HeaderText = "매도제외";
            this.잔고_매도제외.Name = "잔고_매도제외";
            this.잔고_매도제외.Width = 60;
            // 
            // 잔고_매수제외
            // 
            this.잔고_매수제외.HeaderText = "매수제외";
            this.잔고_매수제외.Name = "잔고_매수제외";
            this.잔고_매수제외.Width = 60;
            // 
            // 잔고_종목명
            // 
            this.잔고_종목명.HeaderText = "종목명";
            this.잔고_종목명.Name = "잔고_종목명";
            this.잔고_종목명.ReadOnly = true;
            this.잔고_종목명.Width = 80;
            // 
            // 잔고_평가손익
            // 
            this.잔고_평가손익.HeaderText = "평가손익";
            this.잔고_평가손익.Name = "잔고_평가손익";
            this.잔고_평가손익.ReadOnly = true;
            this.잔고_평가손익.Width = 80;
            // 
            // 잔고_수익률
            // 
            this.잔고_수익률.HeaderText = "수익률";
            this.잔고_수익률.Name = "잔고_수익률";
            this.잔고_수익률.ReadOnly = true;
            this.잔고_수익률.Width = 80;
            // 
            // 잔고_매입가
            // 
            this.잔고_매입가.HeaderText = "매입가";
            this.잔고_매입가.Name = "잔고_매입가";
            this.잔고_매입가.ReadOnly = true;
            this.잔고_매입가.Width = 80;
            // 
            // 잔고_보유수량
            // 
            this.잔고_보유수량.HeaderText = "보유수량";
            this.잔고_보유수량.Name = "잔고_보유수량";
            this.잔고_보유수량.ReadOnly = true;
            this.잔고_보유수량.Width = 80;
            // 
            // 잔고_가능수량
            // 
            this.잔고_가능수량.HeaderText = "가능수량";
            this.잔고_가능수량.Name = "잔고_가능수량";
            this.잔고_가능수량.ReadOnly = true;
            this.잔고_가능수량.Width = 80;
            // 
            // 잔고_현재가
            // 
            this.잔고_현재가.HeaderText = "현재가";
            this.잔고_현재가.Name = "잔고_현재가";
            this.잔고_현재가.ReadOnly = true;
            this.잔고_현재가.Width = 80;
            // 
            // 잔고_매입금액
            // 
            this.잔고_매입금액.HeaderText = "매입금액";
            this.잔고_매입금액.Name = "잔고_매입금액";
            this.잔고_매입금액.ReadOnly = true;
            this.잔고_매입금액.Width = 80;
            // 
            // 잔고_평가금액
            // 
            this.잔고_평가금액.HeaderText = "평가금액";
            this.잔고_평가금액.Name = "잔고_평가금액";
            this.잔고_평가금액.ReadOnly = true;
            this.잔고_평가금액.Width = 80;
            // 
            // 잔고_조건식매수횟수
            // 
            this.잔고_조건식매수횟수.HeaderText = "조건식매수횟수";
            this.잔고_조건식매수횟수.Name = "잔고_조건식매수횟수";
            this.잔고_조건식매수횟수.ReadOnly = true;
            this.잔고_조건식매수횟수.Width = 80;
            // 
            // 잔고_트레이딩뷰매수횟수
            // 
            this.잔고_트레이딩뷰매수횟수.HeaderText = "트레이딩뷰매수횟수";
            this.잔고_트레이딩뷰매수횟수.Name = "잔고_트레이딩뷰매수횟수";
            this.잔고_트레이딩뷰매수횟수.ReadOnly = true;
            this.잔고_트레이딩뷰매수횟수.Width = 80;
            // 
            // 잔고_분할매수횟수
            // 
            this.잔고_분할매수횟수.HeaderText = "분할매수횟수";
            this.잔고_분할매수횟수.Name = "잔고_분할매수횟수";
            this.잔고_분할매수횟수.ReadOnly = true;
            this.잔고_분할매수횟수.Width = 80;
            // 
            // 잔고_분할매수횟수이익
            // 
            this.잔고_분할매수횟수이익.HeaderText = "분할매수횟수이익";
            this.잔고_분할매수횟수이익.Name = "잔고_분할매수횟수이익";
            this.잔고_분할매수횟수이익.ReadOnly = true;
            this.잔고_분할매수횟수이익.Width = 80;
            // 
            // 잔고_분할매도횟수
            // 
            this.잔고_분할매도횟수.HeaderText = "분할매도횟수";
            this.잔고_분할매도횟수.Name = "잔고_분할매도횟수";
            this.잔고_분할매도횟수.ReadOnly = true;
            this.잔고_분할매도횟수.Width = 80;
            // 
            // 잔고_분할매도횟수손실
            // 
            this.잔고_분할매도횟수손실.HeaderText = "분할매도횟수손실";
            this.잔고_분할매도횟수손실.Name = "잔고_분할매도횟수손실";
            this.잔고_분할매도횟수손실.ReadOnly = true;
            this.잔고_분할매도횟수손실.Width = 80;
            // 
            // 잔고_목표수익율
            // 
            this.잔고_목표수익율.HeaderText = "목표수익율";
            this.잔고_목표수익율.Name = "잔고_목표수익율";
            this.잔고_목표수익율.ReadOnly = true;
            this.잔고_목표수익율.Width = 80;
            // 
            // 잔고_스탑기준율
            // 
            this.잔고_스탑기준율.HeaderText = "스탑기준율";
            this.잔고_스탑기준율.Name = "잔고_스탑기준율";
            this.잔고_스탑기준율.ReadOnly = true;
            this.잔고_스탑기준율.Width = 80;
            // 
            // 잔고_목표수익율손실
            // 
            this.잔고_목표수익율손실.HeaderText = "목표수익율손실";
            this.잔고_목표수익율손실.Name = "잔고_목표수익율손실";
            this.잔고_목표수익율손실.ReadOnly = true;
            this.잔고_목표수익율손실.Width = 80;
            // 
            // 잔고_스탑기준율손실
            // 
            this.잔고_스탑기준율손실.HeaderText = "스탑기준율손실";
            this.잔고_스탑기준율손실.Name = "잔고_스탑기준율손실";
            this.잔고_스탑기준율손실.ReadOnly = true;
            this.잔고_스탑기준율손실.Width = 80;
            // 
            // 잔고_매도보류
            // 
            this.잔고_매도보류.HeaderText = "매도보류";
            this.잔고_매도보류.Name = "잔고_매도보류";
            this.잔고_매도보류.ReadOnly = true;
            this.잔고_매도보류.Width = 80;
            // 
            // 잔고_강제청산
            // 
            this.잔고_강제청산.HeaderText = "강제청산";
            this.잔고_강제청산.Name = "잔고_강제청산";
            this.잔고_강제청산.ReadOnly = true;
            this.잔고_강제청산.Width = 80;
            // 
            // 잔고_수수료합
            // 
            this.잔고_수수료합.HeaderText = "수수료합";
            this.잔고_수수료합.Name = "잔고_수수료합";
            this.잔고_수수료합.ReadOnly = true;
            this.잔고_수수료합.Width = 80;
            // 
            // 잔고_세금
            // 
            this.잔고_세금.HeaderText = "세금";
            this.잔고_세금.Name = "잔고_세금";
            this.잔고_세금.ReadOnly = true;
            this.잔고_세금.Width = 80;
            // 
            // 잔고_종목코드
            // 
            this.잔고_종목코드.HeaderText = "종목코드";
            this.잔고_종목코드.Name = "잔고_종목코드";
            this.잔고_종목코드.ReadOnly = true;
            this.잔고_종목코드.Width = 80;
            // 
            // outstandingDataGridView
            // 
            this.outstandingDataGridView.AllowUserToAddRows = false;
            this.outstandingDataGridView.AllowUserToDeleteRows = false;
            this.outstandingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outstandingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.미체결_주문취소,
            this.미체결_종목명,
            this.미체결_주문수량,
            this.미체결_주문가격,
            this.미체결_미체결수량,
            this.미체결_주문구분,
            this.미체결_시간,
            this.미체결_현재가,
            this.미체결_주문번호,
            this.미체결_종목코드});
            this.outstandingDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outstandingDataGridView.Name = "outstandingDataGridView";
            this.outstandingDataGridView.ReadOnly = true;
            this.outstandingDataGridView.RowHeadersVisible = false;
            this.outstandingDataGridView.RowTemplate.Height = 23;
            this.outstandingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 미체결_주문취소
            // 
            this.미체결_주문취소.HeaderText = "주문취소";
            this.미체결_주문취소.Name = "미체결_주문취소";
            this.미체결_주문취소.Text = "취소";
            this.미체결_주문취소.UseColumnTextForButtonValue = true;
            this.미체결_주문취소.Width = 60;
            // 
            // 미체결_종목명
            // 
            this.미체결_종목명.HeaderText = "종목명";
            this.미체결_종목명.Name = "미체결_종목명";
            this.미체결_종목명.Width = 80;
            // 
            // 미체결_주문수량
            // 
            this.미체결_주문수량.HeaderText = "주문수량";
            this.미체결_주문수량.Name = "미체결_주문수량";
            this.미체결_주문수량.Width = 80;
            // 
            // 미체결_주문가격
            // 
            this.미체결_주문가격.HeaderText = "주문가격";
            this.미체결_주문가격.Name = "미체결_주문가격";
            this.미체결_주문가격.Width = 80;
            // 
            // 미체결_미체결수량
            // 
            this.미체결_미체결수량.HeaderText = "미체결수량";
            this.미체결_미체결수량.Name = "미체결_미체결수량";
            this.미체결_미체결수량.Width = 80;
            // 
            // 미체결_주문구분
            // 
            this.미체결_주문구분.HeaderText = "주문구분";
            this.미체결_주문구분.Name = "미체결_주문구분";
            this.미체결_주문구분.Width = 80;
            // 
            // 미체결_시간
            // 
            this.미체결_시간.HeaderText = "시간";
            this.미체결_시간.Name = "미체결_시간";
            this.미체결_시간.Width = 80;
            // 
            // 미체결_현재가
            // 
            this.미체결_현재가.HeaderText = "현재가";
            this.미체결_현재가.Name = "미체결_현재가";
            this.미체결_현재가.Width = 80;
            // 
            // 미체결_주문번호
            // 
            this.미체결_주문번호.HeaderText = "주문번호";
            this.미체결_주문번호.Name = "미체결_주문번호";
            this.미체결_주문번호.Width = 80;
            // 
            // 미체결_종목코드
            // 
            this.미체결_종목코드.HeaderText = "종목코드";
            this.미체결_종목코드.Name = "미체결_종목코드";
            this.미체결_종목코드.Width = 80;
            // 
            // dayDataGridView
            // 
            this.dayDataGridView.AllowUserToAddRows = false;
            this.dayDataGridView.AllowUserToDeleteRows = false;
            this.dayDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dayDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.당일_종목명,
            this.당일_체결량,
            this.당일_매입단가,
            this.당일_체결가,
            this.당일_당일매도손익,
            this.당일_손익율,
            this.당일_당일매도수수료,
            this.당일_당일매매세금,
            this.당일_종목코드});
            this.dayDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dayDataGridView.Name = "dayDataGridView";
            this.dayDataGridView.ReadOnly = true;
            this.dayDataGridView.RowHeadersVisible = false;
            this.dayDataGridView.RowTemplate.Height = 23;
            this.dayDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 당일_종목명
            // 
            this.당일_종목명.HeaderText = "종목명";
            this.당일_종목명.Name = "당일_종목명";
            this.당일_종목명.Width = 80;
            // 
            // 당일_체결량
            // 
            this.당일_체결량.HeaderText = "체결량";
            this.당일_체결량.Name = "당일_체결량";
            this.당일_체결량.Width = 80;
            // 
            // 당일_매입단가
            // 
            this.당일_매입단가.HeaderText = "매입단가";
            this.당일_매입단가.Name = "당일_매입단가";
            this.당일_매입단가.Width = 80;
            // 
            // 당일_체결가
            // 
            this.당일_체결가.HeaderText = "체결가";
            this.당일_체결가.Name = "당일_체결가";
            this.당일_체결가.Width = 80;
            // 
            // 당일_당일매도손익
            // 
            this.당일_당일매도손익.HeaderText = "당일매도손익";
            this.당일_당일매도손익.Name = "당일_당일매도손익";
            this.당일_당일매도손익.Width = 80;
            // 
            // 당일_손익율
            // 
            this.당일_손익율.HeaderText = "손익율";
            this.당일_손익율.Name = "당일_손익율";
            this.당일_손익율.Width = 80;
            // 
            // 당일_당일매도수수료
            // 
            this.당일_당일매도수수료.HeaderText = "당일매도수수료";
            this.당일_당일매도수수료.Name = "당일_당일매도수수료";
            this.당일_당일매도수수료.Width = 80;
            // 
            // 당일_당일매매세금
            // 
            this.당일_당일매매세금.HeaderText = "당일매매세금";
            this.당일_당일매매세금.Name = "당일_당일매매세금";
            this.당일_당일매매세금.Width = 80;
            // 
            // 당일_종목코드
            // 
            this.당일_종목코드.HeaderText = "종목코드";
            this.당일_종목코드.Name = "당일_종목코드";
            this.당일_종목코드.Width = 80;
            // 
            // conditionItemDataGridView
            // 
            this.conditionItemDataGridView.AllowUserToAddRows = false;
            this.conditionItemDataGridView.AllowUserToDeleteRows = false;
            this.conditionItemDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.conditionItemDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.조건종목_구분,
            this.조건종목_매수,
            this.조건종목_편입횟수,
            this.조건종목_시간,
            this.조건종목_조건식,
            this.조건종목_종목명,
            this.조건종목_현재가,
            this.조건종목_등락률,
            this.조건종목_전일대비,
            this.조건종목_거래량,
            this.조건종목_거래대금,
            this.조건종목_종목코드});
            this.conditionItemDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionItemDataGridView.Name = "conditionItemDataGridView";
            this.conditionItemDataGridView.ReadOnly = true;
            this.conditionItemDataGridView.RowHeadersVisible = false;
            this.conditionItemDataGridView.RowTemplate.Height = 23;
            this.conditionItemDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 조건종목_구분
            // 
            this.조건종목_구분.HeaderText = "구분";
            this.조건종목_구분.Name = "조건종목_구분";
            this.조건종목_구분.Width = 80;
            // 
            // 조건종목_매수
            // 
            this.조건종목_매수.HeaderText = "매수";
            this.조건종목_매수.Name = "조건종목_매수";
            this.조건종목_매수.UseColumnTextForButtonValue = false;
            this.조건종목_매수.Width = 60;
            // 
            // 조건종목_편입횟수
            // 
            this.조건종목_편입횟수.HeaderText = "편입횟수";
            this.조건종목_편입횟수.Name = "조건종목_편입횟수";
            this.조건종목_편입횟수.Width = 80;
            // 
            // 조건종목_시간
            // 
            this.조건종목_시간.HeaderText = "시간";
            this.조건종목_시간.Name = "조건종목_시간";
            this.조건종목_시간.Width = 80;
            // 
            // 조건종목_조건식
            // 
            this.조건종목_조건식.HeaderText = "조건식";
            this.조건종목_조건식.Name = "조건종목_조건식";
            this.조건종목_조건식.Width = 80;
            // 
            // 조건종목_종목명
            // 
            this.조건종목_종목명.HeaderText = "종목명";
            this.조건종목_종목명.Name = "조건종목_종목명";
            this.조건종목_종목명.Width = 80;
            // 
            // 조건종목_현재가
            // 
            this.조건종목_현재가.HeaderText = "현재가";
            this.조건종목_현재가.Name = "조건종목_현재가";
            this.조건종목_현재가.Width = 80;
            // 
            // 조건종목_등락률
            // 
            this.조건종목_등락률.HeaderText = "등락률";
            this.조건종목_등락률.Name = "조건종목_등락률";
            this.조건종목_등락률.Width = 80;
            // 
            // 조건종목_전일대비
            // 
            this.조건종목_전일대비.HeaderText = "전일대비";
            this.조건종목_전일대비.Name = "조건종목_전일대비";
            this.조건종목_전일대비.Width = 80;
            // 
            // 조건종목_거래량
            // 
            this.조건종목_거래량.HeaderText = "거래량";
            this.조건종목_거래량.Name = "조건종목_거래량";
            this.조건종목_거래량.Width = 80;
            // 
            // 조건종목_거래대금
            // 
            this.조건종목_거래대금.HeaderText = "거래대금";
            this.조건종목_거래대금.Name = "조건종목_거래대금";
            this.조건종목_거래대금.Width = 80;
            // 
            // 조건종목_종목코드
            // 
            this.조건종목_종목코드.HeaderText = "종목코드";
            this.조건종목_종목코드.Name = "조건종목_종목코드";
            this.조건종목_종목코드.Width = 80;
            // 
            // conditionISellDataGridView
            // 
            this.conditionISellDataGridView.AllowUserToAddRows = false;
            this.conditionISellDataGridView.AllowUserToDeleteRows = false;
            this.conditionISellDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.conditionISellDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.매도조건_구분,
            this.매도조건_시간,
            this.매도조건_조건식,
            this.매도조건_종목명,
            this.매도조건_등락률,
            this.매도조건_전일대비,
            this.매도조건_종목코드,
            this.매도조건_현재가,
            this.매도조건_가능수량});
            this.conditionISellDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionISellDataGridView.Name = "conditionISellDataGridView";
            this.conditionISellDataGridView.ReadOnly = true;
            this.conditionISellDataGridView.RowHeadersVisible = false;
            this.conditionISellDataGridView.RowTemplate.Height = 23;
            this.conditionISellDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 매도조건_구분
            // 
            this.매도조건_구분.HeaderText = "구분";
            this.매도조건_구분.Name = "매도조건_구분";
            this.매도조건_구분.Width = 80;
            // 
            // 매도조건_시간
            // 
            this.매도조건_시간.HeaderText = "시간";
            this.매도조건_시간.Name = "매도조건_시간";
            this.매도조건_시간.Width = 80;
            // 
            // 매도조건_조건식
            // 
            this.매도조건_조건식.HeaderText = "조건식";
            this.매도조건_조건식.Name = "매도조건_조건식";
            this.매도조건_조건식.Width = 80;
            // 
            // 매도조건_종목명
            // 
            this.매도조건_종목명.HeaderText = "종목명";
            this.매도조건_종목명.Name = "매도조건_종목명";
            this.매도조건_종목명.Width = 80;
            // 
            // 매도조건_등락률
            // 
            this.매도조건_등락률.HeaderText = "등락률";
            this.매도조건_등락률.Name = "매도조건_등락률";
            this.매도조건_등락률.Width = 80;
            // 
            // 매도조건_전일대비
            // 
            this.매도조건_전일대비.HeaderText = "전일대비";
            this.매도조건_전일대비.Name = "매도조건_전일대비";
            this.매도조건_전일대비.Width = 80;
            // 
            // 매도조건_종목코드
            // 
            this.매도조건_종목코드.HeaderText = "종목코드";
            this.매도조건_종목코드.Name = "매도조건_종목코드";
            this.매도조건_종목코드.Width = 80;
            // 
            // 매도조건_현재가
            // 
            this.매도조건_현재가.HeaderText = "현재가";
            this.매도조건_현재가.Name = "매도조건_현재가";
            this.매도조건_현재가.Width = 80;
            // 
            // 매도조건_가능수량
            // 
            this.매도조건_가능수량.HeaderText = "가능수량";
            this.매도조건_가능수량.Name = "매도조건_가능수량";
            this.매도조건_가능수량.Width = 80;
            // 
            // autoDataGridView
            // 
            this.autoDataGridView.AllowUserToAddRows = false;
            this.autoDataGridView.AllowUserToDeleteRows = false;
            this.autoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.autoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.자동_구분,
            this.자동_시간,
            this.자동_종목명,
            this.자동_수량,
            this.자동_금액,
            this.자동_종목코드});
            this.autoDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoDataGridView.Name = "autoDataGridView";
            this.autoDataGridView.ReadOnly = true;
            this.autoDataGridView.RowHeadersVisible = false;
            this.autoDataGridView.RowTemplate.Height = 23;
            this.autoDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // 자동_구분
            // 
            this.자동_구분.HeaderText = "구분";
            this.자동_구분.Name = "자동_구분";
            this.자동_구분.Width = 80;
            // 
            // 자동_시간
            // 
            this.자동_시간.HeaderText = "시간";
            this.자동_시간.Name = "자동_시간";
            this.자동_시간.Width = 80;
            // 
            // 자동_종목명
            // 
            this.자동_종목명.HeaderText = "종목명";
            this.자동_종목명.Name = "자동_종목명";
            this.자동_종목명.Width = 80;
            // 
            // 자동_수량
            // 
            this.자동_수량.HeaderText = "수량";
            this.자동_수량.Name = "자동_수량";
            this.자동_수량.Width = 80;
            // 
            // 자동_금액
            // 
            this.자동_금액.HeaderText = "금액";
            this.자동_금액.Name = "자동_금액";
            this.자동_금액.Width = 80;
            // 
            // 자동_종목코드
            // 
            this.자동_종목코드.HeaderText = "종목코드";
            this.자동_종목코드.Name = "자동_종목코드";
            this.자동_종목코드.Width = 80;
            // 
            // tradingViewGridView
            // 
            this.tradingViewGridView.AllowUserToAddRows = false;
            this.tradingViewGridView.AllowUserToDeleteRows = false;
            this.tradingViewGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tradingViewGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tradingview_exchange,
            this.tradingview_tickername,
            this.tradingview_ticker,
            this.tradingview_price,
            this.tradingview_position,
            this.tradingview_action,
            this.tradingview_timereceive,
            this.tradingview_message,
            this.tradingview_timenow});
            this.tradingViewGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradingViewGridView.Name = "tradingViewGridView";
            this.tradingViewGridView.ReadOnly = true;
            this.tradingViewGridView.RowHeadersVisible = false;
            this.tradingViewGridView.RowTemplate.Height = 23;
            this.tradingViewGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // tradingview_exchange
            // 
            this.tradingview_exchange.HeaderText = "exchange";
            this.tradingview_exchange.Name = "tradingview_exchange";
            this.tradingview_exchange.Width = 80;
            // 
            // tradingview_tickername
            // 
            this.tradingview_tickername.HeaderText = "tickername";
            this.tradingview_tickername.Name = "tradingview_tickername";
            this.tradingview_tickername.Width = 80;
            // 
            // tradingview_ticker
            // 
            this.tradingview_ticker.HeaderText = "ticker";
            this.tradingview_ticker.Name = "tradingview_ticker";
            this.tradingview_ticker.Width = 80;
            // 
            // tradingview_price
            // 
            this.tradingview_price.HeaderText = "price";
            this.tradingview_price.Name = "tradingview_price";
            this.tradingview_price.Width = 80;
            // 
            // tradingview_position
            // 
            this.tradingview_position.HeaderText = "position";
            this.tradingview_position.Name = "tradingview_position";
            this.tradingview_position.Width = 80;
            // 
            // tradingview_action
            // 
            this.tradingview_action.HeaderText = "action";
            this.tradingview_action.Name = "tradingview_action";
            this.tradingview_action.Width = 80;
            // 
            // tradingview_timereceive
            // 
            this.tradingview_timereceive.HeaderText = "timereceive";
            this.tradingview_timereceive.Name = "tradingview_timereceive";
            this.tradingview_timereceive.Width = 80;
            // 
            // tradingview_message
            // 
            this.tradingview_message.HeaderText = "message";
            this.tradingview_message.Name = "tradingview_message";
            this.tradingview_message.Width = 80;
            // 
            // tradingview_timenow
            // 
            this.tradingview_timenow.HeaderText = "timenow";
            this.tradingview_timenow.Name = "tradingview_timenow";
            this.tradingview_timenow.Width = 80;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 300);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.매수조건식);
            this.tabControl2.Controls.Add(this.매도조건식);
            this.tabControl2.Controls.Add(this.자동매매);
            this.tabControl2.Controls.Add(this.트레이딩뷰);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(800, 220);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.일반설정);
            this.tabControl3.Controls.Add(this.매수매도설정);
            this.tabControl3.Controls.Add(this.분할매수분할매도설정);
            this.tabControl3.Controls.Add(this.조건식설정);
            this.tabControl3.Controls.Add(this.트레이딩뷰설정);
            this.tabControl3.Controls.Add(this.인증키등록);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(640, 800);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.stockDataGridView);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "잔고";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.outstandingDataGridView);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "미체결";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dayDataGridView);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Text = "당일실현손익";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // 매수조건식
            // 
            this.매수조건식.Controls.Add(this.conditionItemDataGridView);
            this.매수조건식.Name = "매수조건식";
            this.매수조건식.Padding = new System.Windows.Forms.Padding(3);
            this.매수조건식.Text = "매수조건식";
            this.매수조건식.UseVisualStyleBackColor = true;
            // 
            // 매도조건식
            // 
            this.매도조건식.Controls.Add(this.conditionISellDataGridView);
            this.매도조건식.Name = "매도조건식";
            this.매도조건식.Padding = new System.Windows.Forms.Padding(3);
            this.매도조건식.Text = "매도조건식";
            this.매도조건식.UseVisualStyleBackColor = true;
            // 
            // 자동매매
            // 
            this.자동매매.Controls.Add(this.autoDataGridView);
            this.자동매매.Name = "자동매매";
            this.자동매매.Padding = new System.Windows.Forms.Padding(3);
            this.자동매매.Text = "자동매매";
            this.자동매매.UseVisualStyleBackColor = true;
            // 
            // 트레이딩뷰
            // 
            this.트레이딩뷰.Controls.Add(this.tradingViewGridView);
            this.트레이딩뷰.Name = "트레이딩뷰";
            this.트레이딩뷰.Padding = new System.Windows.Forms.Padding(3);
            this.트레이딩뷰.Text = "트레이딩뷰";
            this.트레이딩뷰.UseVisualStyleBackColor = true;
            // 
            // 일반설정
            // 
            this.일반설정.AutoScroll = true;
            this.일반설정.Controls.Add(this.groupBox14);
            this.일반설정.Controls.Add(this.groupBox13);
            this.일반설정.Controls.Add(this.groupBox12);
            this.일반설정.Controls.Add(this.groupBox10);
            this.일반설정.Name = "일반설정";
            this.일반설정.Padding = new System.Windows.Forms.Padding(3);
            this.일반설정.Text = "일반설정";
            this.일반설정.UseVisualStyleBackColor = true;
            // 
            // 매수매도설정
            // 
            this.매수매도설정.AutoScroll = true;
            this.매수매도설정.Controls.Add(this.groupBox7);
            this.매수매도설정.Controls.Add(this.groupBox3);
            this.매수매도설정.Name = "매수매도설정";
            this.매수매도설정.Padding = new System.Windows.Forms.Padding(3);
            this.매수매도설정.Text = "매수매도설정";
            this.매수매도설정.UseVisualStyleBackColor = true;
            // 
            // 분할매수분할매도설정
            // 
            this.분할매수분할매도설정.AutoScroll = true;
            this.분할매수분할매도설정.Controls.Add(this.groupBox15);
            this.분할매수분할매도설정.Controls.Add(this.groupBox16);
            this.분할매수분할매도설정.Controls.Add(this.groupBox8);
            this.분할매수분할매도설정.Name = "분할매수분할매도설정";
            this.분할매수분할매도설정.Padding = new System.Windows.Forms.Padding(3);
            this.분할매수분할매도설정.Text = "분할매수분할매도설정";
            this.분할매수분할매도설정.UseVisualStyleBackColor = true;
            // 
            // 조건식설정
            // 
            this.조건식설정.AutoScroll = true;
            this.조건식설정.Controls.Add(this.groupBox9);
            this.조건식설정.Controls.Add(this.groupBox11);
            this.조건식설정.Controls.Add(this.groupBox2);
            this.조건식설정.Name = "조건식설정";
            this.조건식설정.Padding = new System.Windows.Forms.Padding(3);
            this.조건식설정.Text = "조건식설정";
            this.조건식설정.UseVisualStyleBackColor = true;
            // 
            // 트레이딩뷰설정
            // 
            this.트레이딩뷰설정.AutoScroll = true;
            this.트레이딩뷰설정.Controls.Add(this.groupBox19);
            this.트레이딩뷰설정.Controls.Add(this.groupBox1);
            this.트레이딩뷰설정.Name = "트레이딩뷰설정";
            this.트레이딩뷰설정.Padding = new System.Windows.Forms.Padding(3);
            this.트레이딩뷰설정.Text = "트레이딩뷰설정";
            this.트레이딩뷰설정.UseVisualStyleBackColor = true;
            // 
            // 인증키등록
            // 
            this.인증키등록.AutoScroll = true;
            this.인증키등록.Controls.Add(this.groupBox17);
            this.인증키등록.Controls.Add(this.groupBox18);
            this.인증키등록.Name = "인증키등록";
            this.인증키등록.Padding = new System.Windows.Forms.Padding(3);
            this.인증키등록.Text = "인증키등록";
            this.인증키등록.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.messagTextBox);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Text = "메시지";
            // 
            // messagTextBox
            // 
            this.messagTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.messagTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messagTextBox.ForeColor = System.Drawing.Color.White;
            this.messagTextBox.Name = "messagTextBox";
            this.messagTextBox.ReadOnly = true;
            this.messagTextBox.Text = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            helpMenuItem,
            updateMenuItem,
            this.mangoScheduleMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpMenuItem
            // 
            helpMenuItem.Name = "helpMenuItem";
            helpMenuItem.Text = "도움말";
            helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            // 
            // updateMenuItem
            // 
            updateMenuItem.Name = "updateMenuItem";
            updateMenuItem.Text = "업데이트";
            updateMenuItem.Click += new System.EventHandler(this.업데이트ToolStripMenuItem_Click);
            // 
            // mangoScheduleMenuItem
            // 
            this.mangoScheduleMenuItem.Name = "mangoScheduleMenuItem";
            this.mangoScheduleMenuItem.Text = "망고스케줄";
            this.mangoScheduleMenuItem.Click += new System.EventHandler(this.MangoScheduleMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameLabel,
            this.connectionStatusLabel,
            this.mangoStatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Text = "statusStrip1";
            // 
            // nameLabel
            // 
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "키움 로그인 전입니다.";
            // 
            // connectionStatusLabel
            // 
            this.connectionStatusLabel.Name = "connectionStatusLabel";
            this.connectionStatusLabel.Text = "키움 미연결";
            // 
            // mangoStatusLabel
            // 
            this.mangoStatusLabel.Name = "mangoStatusLabel";
            this.mangoStatusLabel.Text = "망고 미연결";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // blinkTimer
            // 
            this.blinkTimer.Enabled = true;
            this.blinkTimer.Interval = 500;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1400, 860);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Controls.Add(this.tabControl3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            this.manualButton.Click += new System.EventHandler(this.manualButton_Click);
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            this.buyResetButton.Click += new System.EventHandler(this.buyResetButton_Click);
            this.allSellStockButton.Click += new System.EventHandler(this.allSellStockButton_Click);
            this.btnViewApproveKey.Click += new System.EventHandler(this.btnViewApproveKey_Click);
            this.btnViewApiKey.Click += new System.EventHandler(this.btnViewApiKey_Click);
            this.btnViewSecretKey.Click += new System.EventHandler(this.btnViewSecretKey_Click);
            this.btnViewToken.Click += new System.EventHandler(this.btnViewToken_Click);
            this.btnViewChatId.Click += new System.EventHandler(this.btnViewChatId_Click);
            this.stockDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.stockDataGridView_CellContentClick_1);
            this.stockDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.stockDataGridView_CurrentCellDirtyStateChanged);
            this.outstandingDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outstandingDataGridView_CellContentClick);
            this.conditionItemDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.conditionItemDataGridView_CellContentClick);
            this.stockDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.stockDataGridView_SortCompare);
            this.outstandingDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.outstandingDataGridView_SortCompare);
            this.dayDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dayDataGridView_SortCompare);
            this.conditionItemDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.conditionItemDataGridView_SortCompare);
            this.conditionISellDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.conditionISellDataGridView_SortCompare);
            this.autoDataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.autoDataGridView_SortCompare);
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
            this.buyTimeCheckBox.CheckedChanged += new System.EventHandler(this.buyTimeCheckBox_CheckedChanged);
            this.useOnecAmoutCheckBox.CheckedChanged += new System.EventHandler(this.useOnecAmoutCheckBox_CheckedChanged);
            this.sellRateAllCheckBox.CheckedChanged += new System.EventHandler(this.sellRateAllCheckBox_CheckedChanged);
            this.toolTipShowCheckBox.CheckedChanged += new System.EventHandler(this.toolTipShowCheckBox_CheckedChanged);
            this.optionBuyComboBox.SelectedIndexChanged += new System.EventHandler(this.optionBuyComboBox_SelectedIndexChanged);
            this.optionSellComboBox.SelectedIndexChanged += new System.EventHandler(this.optionSellComboBox_SelectedIndexChanged);
            this.onceAmountNumericUpDown.ValueChanged += new System.EventHandler(this.onceAmountNumericUpDown_ValueChanged);
            this.onceRateAmountNumericUpDown.ValueChanged += new System.EventHandler(this.onceRateAmountNumericUpDown_ValueChanged);
            this.divideCheckBox.CheckedChanged += new System.EventHandler(this.divideCheckBox_CheckedChanged);
            this.waterCheckBox.CheckedChanged += new System.EventHandler(this.waterCheckBox_CheckedChanged);
            this.allBuyCheckBox.CheckedChanged += new System.EventHandler(this.allBuyCheckBox_CheckedChanged);
            this.divideLossCheckBox.CheckedChanged += new System.EventHandler(this.divideLossCheckBox_CheckedChanged);
            this.fireCheckBox.CheckedChanged += new System.EventHandler(this.fireCheckBox_CheckedChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.stopLossNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeProfitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outstandingDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onceAmountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProfitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellHogaNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyHogaNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionItemDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startProfitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSellNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delaySellNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionISellDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profitSellnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossSellnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellCondRateNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyCondAmountNumericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterCountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterRateNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideCountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideRateNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onceRateAmountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyWaitSecondNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellWaitSecondNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterProfitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossRateNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideAmountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossAmountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideLossCountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterPercentNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firePercentNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireRateNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fireCountNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allSellNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divideResetSellNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startProfitNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopProfitNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewMaxCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewMaxNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingviewPercentNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvMaxCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvMaxNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvPercentNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradingViewGridView)).EndInit();
            this.트레이딩뷰.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.트레이딩뷰설정.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.조건식설정.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.분할매수분할매도설정.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.인증키등록.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.매수매도설정.ResumeLayout(false);
            this.일반설정.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.매도조건식.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.자동매매.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.매수조건식.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
