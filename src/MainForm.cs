/*
 * Declares the instance state of the main Windows Forms window: flags and counters, three decimal
 * baseline amounts with a flag beside them, a mutex handle, a set of status bitmaps and a
 * compile-time constant, then one reference field per control and grid column of the form. No
 * field here is initialised to an object, so every reference field, including each control, stays
 * null until something assigns it. Any access before that assignment throws a
 * NullReferenceException.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace SolriRa
{
    public partial class MainForm : Form
    {
        #region 필드 변수
        /// <summary>
        /// Starts as null; a HelpForm instance exists only after one is created and stored here.
        /// </summary>
        private HelpForm helpForm;
        /// <summary>
        /// Also null until assigned. If a Form stored here is closed, it is disposed, so the field
        /// then points at an unusable window unless it is cleared or replaced.
        /// </summary>
        private UpdateForm updateForm;

        /// <summary>
        /// Starts false. The explicit initializer matches the default a bool field gets anyway, so
        /// the starting state is the same with or without it.
        /// </summary>
        private bool _isTrading = false;
        /// <summary>
        /// A DirectoryInfo caches what it learns about the directory on its first query. Properties
        /// such as Exists can therefore go stale until Refresh is called.
        /// </summary>
        private System.IO.DirectoryInfo m_programDirectory;
        /// <summary>
        /// Starts false, the same default every bool field in this class gets.
        /// </summary>
        private bool isRequestAccount = false;

        // 당일 매수 제한 (기본값: 100회)
        private int DAY_BUY_COUNT = 100;

        // ★ K : 실시간 평가금액 - 매수금액 (정규장 시작 잔고 기준 상대값)
        private bool hasAssetBase = false;
        /// <summary>
        /// All three baselines use decimal. Base-10 amounts such as won values are then held
        /// exactly, and subtracting a baseline from a later amount adds no binary rounding error.
        /// All three start at 0m.
        /// </summary>
        private decimal baseEstAsset = 0m;   // 추정예탁자산
        /// <summary>
        /// With no assignment, this stays 0m. Any difference taken against it then equals the later
        /// value itself.
        /// </summary>
        private decimal baseTotEvlt = 0m;    // 총평가 (총평가금액)
        /// <summary>
        /// Shares the 0m start of the two fields above. Their values only carry meaning once they
        /// have been set together, which is what the bool field declared before them tracks by
        /// name.
        /// </summary>
        private decimal basePlSum = 0m;     // 총손익금액 (= K 실시간값의 기준 오프셋)

        // ★ 인증키 Mutex 및 인증키 체크 카운터
        private System.Threading.Mutex _authKeyMutex = null;
        /// <summary>
        /// Starts at 0. It is a plain int with no interlocked or locked access shown, so it is only
        /// reliable when updated from a single thread.
        /// </summary>
        private int _authCheckCounter = 0;

        // ★ 블링크용 필드
        private bool _blinkPhase = false;
        /// <summary>
        /// Green and blue each have a normal and a dim bitmap, while red, gray and yellow have a
        /// single image. Only green and blue therefore have a second frame to alternate with. Every
        /// Bitmap holds a GDI+ handle and is IDisposable.
        /// </summary>
        private Bitmap _imgGreen;
        private Bitmap _imgGreenDim;
        /// <summary>
        /// Like the other status bitmaps, this is null until an image is loaded into it. Assigning
        /// it to a control before then shows no image.
        /// </summary>
        private Bitmap _imgRed;
        private Bitmap _imgBlue;
        private Bitmap _imgBlueDim;
        private Bitmap _imgGray;
        private Bitmap _imgYellow;

        /// <summary>
        /// A const is compiled into every place that reads it. Changing the 3 therefore requires a
        /// rebuild, and the value cannot be altered at run time.
        /// </summary>
        private const int TICK_CONFIRM_COUNT = 3;
        #endregion

        #region 컨트롤
        /// <summary>
        /// In the standard Windows Forms pattern this container disposes the components added to it
        /// when the form is disposed. The two Timer fields and toolTip1 are released through it
        /// only if they were constructed with this container.
        /// </summary>
        private IContainer components;
        private Button loginButton;
        private Button requestButton;
        private Button startButton;
        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        /// <summary>
        /// ToolStripStatusLabel is a ToolStripItem, not a Control. It lives in a ToolStrip's Items
        /// collection rather than any Controls collection, and it has no window handle of its own.
        /// </summary>
        private ToolStripStatusLabel nameLabel;
        private GroupBox groupBox5;
        private Button stopButton;
        private GroupBox groupBox6;
        /// <summary>
        /// Every control below, this one included, may only be read or changed on the thread that
        /// created its window handle. Updates coming from worker threads have to be marshalled
        /// through Invoke or BeginInvoke.
        /// </summary>
        private RichTextBox messagTextBox;
        private TableLayoutPanel tableLayoutPanel10;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so it combines with the decimal baselines above
        /// without conversion. Setting Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException rather than clamping.
        /// </summary>
        private NumericUpDown stopLossNumericUpDown;
        /// <summary>
        /// When nothing is chosen, SelectedIndex is -1 and SelectedItem is null. Reading the choice
        /// without checking for those gives an invalid index or a null.
        /// </summary>
        private ComboBox buyConditionComboBox;
        private CheckBox stopLossCheckBox;
        private NumericUpDown takeProfitNumericUpDown;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView outstandingDataGridView;
        private Label amountLabel6;
        private Label amountLabel5;
        private Label label13;
        private Label label3;
        private Label label4;
        private Label amountLabel1;
        private Label amountLabel3;
        private Label label7;
        private Label label8;
        private Label amountLabel2;
        private Label amountLabel4;
        private ComboBox optionBuyComboBox;
        private ComboBox optionSellComboBox;
        private Label label1;
        private NumericUpDown totalCountNumericUpDown;
        private NumericUpDown onceAmountNumericUpDown;
        private Button saveButton;
        private Label label5;
        private Label timerLabel;
        private Label label15;
        private TabPage tabPage3;
        private DataGridView dayDataGridView;
        private Button buyResetButton;
        private CheckBox autoStartCheckBox;
        private GroupBox groupBox7;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label12;
        private Label label14;
        private NumericUpDown stopProfitNumericUpDown;
        private Label tralLabel2;
        private Label sellHogaLabel;
        private NumericUpDown sellHogaNumericUpDown;
        private Label buyHogaLabel;
        private NumericUpDown buyHogaNumericUpDown;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel5;
        private DataGridView stockDataGridView;
        private TabPage 매수조건식;
        private DataGridView conditionItemDataGridView;
        private TabControl tabControl2;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label32;
        private Button loadButton;
        private TableLayoutPanel tableLayoutPanel6;
        private Button exitButton;
        /// <summary>
        /// DateTimePicker.Value is a full DateTime that includes a date part. Comparing it against
        /// the clock as a time of day means using its TimeOfDay, otherwise the date decides the
        /// outcome.
        /// </summary>
        private DateTimePicker buyTimePicker1;
        private DateTimePicker buyTimePicker2;
        private CheckBox buyTimeCheckBox;
        private CheckBox waterCheckBox;
        private NumericUpDown startProfitNumericUpDown;
        private Label tralLabel1;
        private CheckBox takeProfitCheckBox;
        private TabPage 자동매매;
        private CheckBox timeSellCheckBox;
        private NumericUpDown timeSellNumericUpDown;
        private CheckBox delaySellCheckBox;
        private NumericUpDown delaySellNumericUpDown;
        private DataGridView autoDataGridView;
        private Label divideLabel1;
        private CheckBox divideCheckBox2;
        private NumericUpDown divideCountNumericUpDown2;
        private CheckBox divideCheckBox1;
        private NumericUpDown divideCountNumericUpDown1;
        private Label divideLabel2;
        private NumericUpDown divideRateNumericUpDown1;
        private NumericUpDown divideCountNumericUpDown3;
        private NumericUpDown divideRateNumericUpDown2;
        private NumericUpDown divideRateNumericUpDown3;
        private CheckBox divideCheckBox3;
        private CheckBox divideCheckBox;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox buyConditionComboBox3;
        private ComboBox buyConditionComboBox2;
        private ComboBox sellConditionComboBox;
        private ComboBox sellConditionComboBox2;
        private ComboBox sellConditionComboBox3;
        private TabPage 매도조건식;
        private DataGridView conditionISellDataGridView;
        private ComboBox buyConditionComboBox4;
        private ComboBox buyConditionComboBox5;
        private ComboBox buyConditionComboBox6;
        private ComboBox buyConditionComboBox7;
        private GroupBox groupBox8;
        private TableLayoutPanel tableLayoutPanel7;
        private CheckBox waterCheckBox1;
        private NumericUpDown waterCountNumericUpDown1;
        private NumericUpDown waterRateNumericUpDown1;
        private CheckBox waterCheckBox2;
        private NumericUpDown waterCountNumericUpDown2;
        private NumericUpDown waterRateNumericUpDown2;
        private CheckBox waterCheckBox3;
        private NumericUpDown waterCountNumericUpDown3;
        private NumericUpDown waterRateNumericUpDown3;
        /// <summary>
        /// This picker also carries a date in its Value, as described for buyTimePicker1.
        /// </summary>
        private DateTimePicker allSellDateTimePicker;
        private CheckBox allSellCheckBox;
        private TabControl tabControl3;
        private TabPage 일반설정;
        private TabPage 매수매도설정;
        private GroupBox groupBox10;
        private TableLayoutPanel tableLayoutPanel9;
        private GroupBox groupBox11;
        private TableLayoutPanel tableLayoutPanel11;
        private ToolTip toolTip1;
        /// <summary>
        /// Because System.Windows.Forms is imported and System.Threading and System.Timers are not,
        /// Timer here is System.Windows.Forms.Timer. Its Tick runs on the UI thread through the
        /// message loop, so a long handler freezes the window and delays the next tick.
        /// </summary>
        private Timer blinkTimer;
        private Panel sep1Panel;
        private Panel sep2Panel;
        private Panel sep3Panel;
        private Button manualButton;
        private CheckBox autoSellCheckBox;
        private CheckBox autoBuyCheckBox;
        private GroupBox groupBox12;
        private TableLayoutPanel tableLayoutPanel12;
        private CheckBox profitSellCheckBox;
        private CheckBox lossSellCheckBox;
        private NumericUpDown profitSellnumericUpDown;
        private NumericUpDown lossSellnumericUpDown;
        private Label lable21;
        private NumericUpDown buyCondAmountNumericUpDown5;
        private NumericUpDown buyCondAmountNumericUpDown4;
        private NumericUpDown buyCondAmountNumericUpDown3;
        private NumericUpDown buyCondAmountNumericUpDown2;
        private NumericUpDown buyCondAmountNumericUpDown;
        private NumericUpDown sellCondRateNumericUpDown;
        private NumericUpDown sellCondRateNumericUpDown2;
        private NumericUpDown sellCondRateNumericUpDown3;
        private Label totalAmountLabel;
        private NumericUpDown buyCondAmountNumericUpDown7;
        private NumericUpDown buyCondAmountNumericUpDown6;
        private CheckBox useOnecAmoutCheckBox;
        private CheckBox sellRateAllCheckBox;
        private CheckBox waterCheckBox4;
        private NumericUpDown waterCountNumericUpDown4;
        private NumericUpDown waterCountNumericUpDown5;
        private NumericUpDown waterRateNumericUpDown4;
        private NumericUpDown waterRateNumericUpDown5;
        private CheckBox waterCheckBox5;
        private CheckBox divideCheckBox5;
        private CheckBox divideCheckBox4;
        private NumericUpDown divideCountNumericUpDown4;
        private NumericUpDown divideCountNumericUpDown5;
        private NumericUpDown divideRateNumericUpDown4;
        private NumericUpDown divideRateNumericUpDown5;
        /// <summary>
        /// A ToolStripMenuItem is also a ToolStripItem, reached through its owning strip's Items.
        /// Its Click fires on the UI thread.
        /// </summary>
        private ToolStripMenuItem mangoScheduleMenuItem;
        private Label label2;
        private NumericUpDown onceRateAmountNumericUpDown;
        private RadioButton buyTypeRadioButton2;
        private RadioButton buyTypeRadioButton1;
        private Label label6;
        private Label onceAmountLabel;
        /// <summary>
        /// The same System.Windows.Forms.Timer type as blinkTimer. It only ticks while Enabled is
        /// true and the message loop is running.
        /// </summary>
        private Timer timer1;
        private CheckBox toolTipShowCheckBox;
        private Button allSellStockButton;
        private CheckBox reBuyCheckBox;
        private TabPage 인증키등록;
        private CheckBox sellCancelCheckBox;
        private NumericUpDown buyWaitSecondNumericUpDown;
        private CheckBox buyCancelCheckBox;
        private NumericUpDown sellWaitSecondNumericUpDown;
        private TextBox telegramChatIdTextBox;
        private CheckBox telegramCheckBox;
        private TextBox telegramTokenTextBox;
        private CheckBox buyCancelDirectCheckBox;
        private CheckBox sellCancelDirectCheckBox;
        private GroupBox groupBox13;
        private TableLayoutPanel tableLayoutPanel13;
        private CheckBox waterResetBuyCheckBox;
        private NumericUpDown waterProfitNumericUpDown;
        private Label totalStockCountLabel;
        private Label label10;
        private CheckBox allBuyItem3CheckBox;
        private CheckBox allBuyItem2CheckBox;
        private CheckBox allBuyItem1CheckBox;
        private DateTimePicker allBuyDateTimePicker;
        private CheckBox allBuyCheckBox;
        private Label allBuyLabel1;
        private Label allBuyLabel2;
        private CheckBox divideResetSellCheckBox;
        private CheckBox oneBuyCheckBox;
        /// <summary>
        /// A DataGridViewButtonColumn raises no Click of its own. A press arrives as the grid's
        /// CellContentClick, and a handler tells which column was pressed by comparing
        /// e.ColumnIndex.
        /// </summary>
        private DataGridViewButtonColumn 미체결_주문취소;
        private DataGridViewTextBoxColumn 미체결_종목명;
        private DataGridViewTextBoxColumn 미체결_주문수량;
        private DataGridViewTextBoxColumn 미체결_주문가격;
        private DataGridViewTextBoxColumn 미체결_미체결수량;
        private DataGridViewTextBoxColumn 미체결_주문구분;
        private DataGridViewTextBoxColumn 미체결_시간;
        private DataGridViewTextBoxColumn 미체결_현재가;
        private DataGridViewTextBoxColumn 미체결_주문번호;
        private DataGridViewTextBoxColumn 미체결_종목코드;
        private DataGridViewTextBoxColumn 당일_종목명;
        private DataGridViewTextBoxColumn 당일_체결량;
        private DataGridViewTextBoxColumn 당일_매입단가;
        private DataGridViewTextBoxColumn 당일_체결가;
        private DataGridViewTextBoxColumn 당일_당일매도손익;
        private DataGridViewTextBoxColumn 당일_손익율;
        private DataGridViewTextBoxColumn 당일_당일매도수수료;
        private DataGridViewTextBoxColumn 당일_당일매매세금;
        private DataGridViewTextBoxColumn 당일_종목코드;
        private DataGridViewTextBoxColumn 자동_구분;
        private DataGridViewTextBoxColumn 자동_시간;
        private DataGridViewTextBoxColumn 자동_종목명;
        private DataGridViewTextBoxColumn 자동_수량;
        private DataGridViewTextBoxColumn 자동_금액;
        private DataGridViewTextBoxColumn 자동_종목코드;
        private CheckBox daySellStopCheckBox;
        private CheckBox divideNoBuyCheckBox;
        private GroupBox groupBox14;
        private TableLayoutPanel tableLayoutPanel14;
        private DateTimePicker allBuy2DateTimePicker;
        private CheckBox allBuy2CheckBox;
        private TabPage 분할매수분할매도설정;
        private GroupBox groupBox15;
        private TableLayoutPanel tableLayoutPanel15;
        private NumericUpDown divideLossRateNumericUpDown5;
        private NumericUpDown divideLossRateNumericUpDown4;
        private NumericUpDown divideLossRateNumericUpDown3;
        private NumericUpDown divideLossRateNumericUpDown2;
        private NumericUpDown divideLossRateNumericUpDown1;
        private CheckBox divideLossCheckBox5;
        private NumericUpDown divideAmountNumericUpDown1;
        private NumericUpDown divideAmountNumericUpDown2;
        private NumericUpDown divideAmountNumericUpDown3;
        private NumericUpDown divideAmountNumericUpDown4;
        private NumericUpDown divideAmountNumericUpDown5;
        private RadioButton divideRadioButton1;
        private RadioButton divideRadioButton2;
        private NumericUpDown divideLossAmountNumericUpDown1;
        private NumericUpDown divideLossAmountNumericUpDown2;
        private NumericUpDown divideLossAmountNumericUpDown3;
        private NumericUpDown divideLossAmountNumericUpDown4;
        private NumericUpDown divideLossAmountNumericUpDown5;
        private RadioButton divideLossRadioButton1;
        private RadioButton divideLossRadioButton2;
        private CheckBox divideLossCheckBox;
        private NumericUpDown divideLossCountNumericUpDown3;
        private Label divideLossLabel1;
        private Label divideLossLabel2;
        private CheckBox divideLossCheckBox1;
        private NumericUpDown divideLossCountNumericUpDown1;
        private NumericUpDown divideLossCountNumericUpDown2;
        private CheckBox divideLossCheckBox2;
        private CheckBox divideLossCheckBox3;
        private CheckBox divideLossCheckBox4;
        private NumericUpDown divideLossCountNumericUpDown4;
        private NumericUpDown divideLossCountNumericUpDown5;
        private RadioButton waterRadioButton2;
        private RadioButton waterRadioButton1;
        private NumericUpDown waterPercentNumericUpDown5;
        private NumericUpDown waterPercentNumericUpDown4;
        private NumericUpDown waterPercentNumericUpDown3;
        private NumericUpDown waterPercentNumericUpDown2;
        private NumericUpDown waterPercentNumericUpDown1;
        private GroupBox groupBox16;
        private TableLayoutPanel tableLayoutPanel16;
        private NumericUpDown firePercentNumericUpDown5;
        private NumericUpDown firePercentNumericUpDown4;
        private NumericUpDown firePercentNumericUpDown3;
        private NumericUpDown firePercentNumericUpDown2;
        private NumericUpDown firePercentNumericUpDown1;
        private CheckBox fireCheckBox1;
        private CheckBox fireCheckBox2;
        private CheckBox fireCheckBox3;
        private CheckBox fireCheckBox4;
        private CheckBox fireCheckBox5;
        private Label fireLabel1;
        private NumericUpDown fireRateNumericUpDown1;
        private NumericUpDown fireRateNumericUpDown2;
        private NumericUpDown fireRateNumericUpDown3;
        private NumericUpDown fireRateNumericUpDown4;
        private NumericUpDown fireRateNumericUpDown5;
        private NumericUpDown fireCountNumericUpDown1;
        private NumericUpDown fireCountNumericUpDown2;
        private NumericUpDown fireCountNumericUpDown3;
        private NumericUpDown fireCountNumericUpDown4;
        private NumericUpDown fireCountNumericUpDown5;
        private Label waterLabel1;
        private DataGridViewTextBoxColumn 조건종목_구분;
        /// <summary>
        /// Button presses in this column also reach the grid's CellContentClick. A handler should
        /// ignore e.RowIndex of -1, which is the header row.
        /// </summary>
        private DataGridViewButtonColumn 조건종목_매수;
        private DataGridViewTextBoxColumn 조건종목_편입횟수;
        private DataGridViewTextBoxColumn 조건종목_시간;
        private DataGridViewTextBoxColumn 조건종목_조건식;
        private DataGridViewTextBoxColumn 조건종목_종목명;
        private DataGridViewTextBoxColumn 조건종목_현재가;
        private DataGridViewTextBoxColumn 조건종목_등락률;
        private DataGridViewTextBoxColumn 조건종목_전일대비;
        private DataGridViewTextBoxColumn 조건종목_거래량;
        private DataGridViewTextBoxColumn 조건종목_거래대금;
        private DataGridViewTextBoxColumn 조건종목_종목코드;
        private NumericUpDown allSellNumericUpDown;
        private NumericUpDown divideResetSellNumericUpDown;
        private CheckBox fireCheckBox;
        private RadioButton fireRadioButton2;
        private RadioButton fireRadioButton1;
        private GroupBox groupBox18;
        private TableLayoutPanel tableLayoutPanel18;
        private Button btnViewApproveKey;
        private Label approveDescLabel;
        private Label label27;
        private Label periodApproveLabel;
        private Label label25;
        private Label periodTermLabel;
        private Label periodEndLabel;
        private Label label19;
        private TextBox approveKeyTextBox;
        private Label periodStartLabel;
        private Label label20;
        private Label label21;
        private Label label22;
        private Button approveButton;
        private Button approveCheckButton;
        private GroupBox groupBox17;
        private TableLayoutPanel tableLayoutPanel17;
        private Button btnViewApiKey;
        private Button btnViewSecretKey;
        private Label label9;
        private TextBox secretKeyTextBox;
        private Label label38;
        private TextBox apiKeyTextBox;
        private Button btnViewToken;
        private Button btnViewChatId;
        private Label label18;
        private Label label11;
        /// <summary>
        /// Another ToolStripItem hosted by statusStrip1's Items. Changing its Text or colours from
        /// a worker thread is subject to the same UI-thread rule as the controls.
        /// </summary>
        private ToolStripStatusLabel connectionStatusLabel;
        private ToolStripStatusLabel mangoStatusLabel;
        private Button updateButton;
        private TabPage 조건식설정;
        private CheckBox sellTypeCheckBox2;
        private NumericUpDown startProfitNumericUpDown3;
        private Label label33;
        private Label label16;
        private CheckBox sellTypeCheckBox3;
        private NumericUpDown stopProfitNumericUpDown3;
        private Label accountLabel;
        private GroupBox groupBox9;
        private TableLayoutPanel tableLayoutPanel8;
        private NumericUpDown tradingviewMaxCountNumericUpDown;
        private CheckBox tradingviewMaxCountCheckBox;
        private NumericUpDown tradingviewMaxNumericUpDown;
        private CheckBox tradingviewMaxCheckBox;
        private NumericUpDown tradingviewCountNumericUpDown;
        private RadioButton tradingviewRadioButton1;
        private CheckBox tradingviewCheckBox;
        private RadioButton tradingviewRadioButton2;
        private NumericUpDown tradingviewPercentNumericUpDown;
        private Label label17;
        private CheckBox autoSellAllCheckBox;
        private CheckBox autoBuyAllCheckBox;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn 매도조건_구분;
        private DataGridViewTextBoxColumn 매도조건_시간;
        private DataGridViewTextBoxColumn 매도조건_조건식;
        private DataGridViewTextBoxColumn 매도조건_종목명;
        private DataGridViewTextBoxColumn 매도조건_등락률;
        private DataGridViewTextBoxColumn 매도조건_전일대비;
        private DataGridViewTextBoxColumn 매도조건_종목코드;
        private DataGridViewTextBoxColumn 매도조건_현재가;
        private DataGridViewTextBoxColumn 매도조건_가능수량;
        private CheckBox autoTradingSellCheckBox;
        private CheckBox autoTradingBuyCheckBox;
        private TabPage 트레이딩뷰설정;
        private GroupBox groupBox19;
        private TableLayoutPanel tableLayoutPanel19;
        private NumericUpDown tvMaxCountNumericUpDown;
        private CheckBox tvMaxCountCheckBox;
        private NumericUpDown tvMaxNumericUpDown;
        private CheckBox tvMaxCheckBox;
        private CheckBox tvReBuyCheckBox;
        private NumericUpDown tvCountNumericUpDown;
        private RadioButton tvRadioButton1;
        private CheckBox tvDivideCheckBox;
        private RadioButton tvRadioButton2;
        private NumericUpDown tvPercentNumericUpDown;
        private DataGridViewTextBoxColumn 잔고_구분;
        /// <summary>
        /// This and the next button column both report presses through the same CellContentClick of
        /// the grid, so one handler must tell them apart by column index.
        /// </summary>
        private DataGridViewButtonColumn 잔고_매도;
        private DataGridViewButtonColumn 잔고_절반매도;
        /// <summary>
        /// A checkbox cell's new value is not committed while the cell is in edit mode.
        /// CellValueChanged only fires after the edit ends or CommitEdit is called, so reading the
        /// value straight after a click can return the old state.
        /// </summary>
        private DataGridViewCheckBoxColumn 잔고_매도제외;
        /// <summary>
        /// The same commit timing applies to this checkbox column as to the one above.
        /// </summary>
        private DataGridViewCheckBoxColumn 잔고_매수제외;
        private DataGridViewTextBoxColumn 잔고_종목명;
        private DataGridViewTextBoxColumn 잔고_평가손익;
        private DataGridViewTextBoxColumn 잔고_수익률;
        private DataGridViewTextBoxColumn 잔고_매입가;
        private DataGridViewTextBoxColumn 잔고_보유수량;
        private DataGridViewTextBoxColumn 잔고_가능수량;
        private DataGridViewTextBoxColumn 잔고_현재가;
        private DataGridViewTextBoxColumn 잔고_매입금액;
        private DataGridViewTextBoxColumn 잔고_평가금액;
        private DataGridViewTextBoxColumn 잔고_조건식매수횟수;
        private DataGridViewTextBoxColumn 잔고_트레이딩뷰매수횟수;
        private DataGridViewTextBoxColumn 잔고_분할매수횟수;
        private DataGridViewTextBoxColumn 잔고_분할매수횟수이익;
        private DataGridViewTextBoxColumn 잔고_분할매도횟수;
        private DataGridViewTextBoxColumn 잔고_분할매도횟수손실;
        private DataGridViewTextBoxColumn 잔고_목표수익율;
        private DataGridViewTextBoxColumn 잔고_스탑기준율;
        private DataGridViewTextBoxColumn 잔고_목표수익율손실;
        private DataGridViewTextBoxColumn 잔고_스탑기준율손실;
        private DataGridViewTextBoxColumn 잔고_매도보류;
        private DataGridViewTextBoxColumn 잔고_강제청산;
        private DataGridViewTextBoxColumn 잔고_수수료합;
        private DataGridViewTextBoxColumn 잔고_세금;
        private DataGridViewTextBoxColumn 잔고_종목코드;
        private TabPage 트레이딩뷰;
        /// <summary>
        /// DataGridView cells hold their values as object. Each value read from these text columns
        /// has to be converted before any numeric use, and a null or empty cell makes a direct cast
        /// or parse fail.
        /// </summary>
        private DataGridView tradingViewGridView;
        private DataGridViewTextBoxColumn tradingview_exchange;
        private DataGridViewTextBoxColumn tradingview_tickername;
        private DataGridViewTextBoxColumn tradingview_ticker;
        private DataGridViewTextBoxColumn tradingview_price;
        private DataGridViewTextBoxColumn tradingview_position;
        private DataGridViewTextBoxColumn tradingview_action;
        private DataGridViewTextBoxColumn tradingview_timereceive;
        private DataGridViewTextBoxColumn tradingview_message;
        private DataGridViewTextBoxColumn tradingview_timenow;
        #endregion
    }
}
