/*
 * Builds and wires the main trading window, then handles key approval and the start of condition
 * searching. The constructor sets up the controls, drawing helpers, status images, time pickers
 * and button states, loads saved settings, and subscribes to the API adapter's events. The two key
 * buttons post the entered key to a server. A successful check fills the period labels, saves
 * settings and, when not trading, unlocks the login, request and start buttons; with auto start
 * checked it then moves on to login or to startCondition. startCondition validates the ten
 * condition boxes, locks them, clears the item lists and grids, and passes each box to
 * sendCondition before setting isTrading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolriRa
{	
	public partial class MainForm : Form
	{
		/// <summary>
		/// Reads Common.openApi on every access, so this property and the constructor's direct
		/// Common.openApi calls reach whatever object that member holds.
		/// </summary>
		KiwoomApiAdapter openApi { get { return Common.openApi; } }
	    
		public string configJsonString {get;set;}
		
		public string orderJsonString {get;set;}
		
		/// <summary>
		/// Plain wrapper over _isTrading. The constructor sets it false and startCondition sets it
		/// true after issuing its requests. While it is false, a successful key check re-enables
		/// the login, request and start buttons.
		/// </summary>
		bool isTrading
		{
			get { return _isTrading; }
			set { _isTrading = value; }
		}
		
		DefaultValue defaultValue = new DefaultValue();
		HogaPrice hogaPrice = new HogaPrice();
		
		/// <summary>
		/// Stays true through the constructor's calls to loadConfig and loadOrder, and is cleared
		/// near the end of the constructor.
		/// </summary>
		bool isFirstAuto = true;
		
		ConfigModel configModel = new ConfigModel();
		
		/// <summary>
		/// startCondition empties this list and tvBuyItemList on every start. buyWaterItemList,
		/// buyFireItemList and divideLossItemList are not cleared there.
		/// </summary>
		private List<ItemInfo> buyItemList = new List<ItemInfo>();
		List<ItemInfo> tvBuyItemList = new List<ItemInfo>();
		private List<ItemInfo> buyWaterItemList = new List<ItemInfo>();
		private HashSet<string> zeroQtyWarnSet = new HashSet<string>(); // 수량 0 경고 중복출력 방지
		private List<ItemInfo> buyFireItemList = new List<ItemInfo>();
		private List<ItemInfo> divideLossItemList = new List<ItemInfo>();

		Queue<string> queue = new Queue<string>();
		
		
		bool isAccount = true;
		bool isAccount2 = true;
		bool isAllSell = true;
		
		bool isAccountFirst = true;
		bool isProfitSell = true;
		bool isAllBuy = true;
		
		bool isAllBuy2 = true;
		
		/// <summary>
		/// Replaced by each key request's deserialized response. After a parsed but rejected
		/// response it holds that failure's resultCode and resultMessage, not the last successful
		/// membership.
		/// </summary>
		MemberModel USER_MEMBER = new MemberModel();
		
		MangoClient mangoClient = new MangoClient();
		/// <summary>
		/// Set by the constructor to the same version suffix the window title shows.
		/// </summary>
		String _updateNotice = "";
		
		/// <summary>
		/// Sent as approveKey by both key buttons. Each handler overwrites it from
		/// approveKeyTextBox only when the box is editable; when the box is read-only, the value
		/// already held here is sent unchanged.
		/// </summary>
		String _approveKeyValue = "";
		String _apiKeyValue = "";
		String _secretKeyValue = "";
		String _tokenValue = "";
		String _chatIdValue = "";

		// --- 서버 연동 상태 ---
		private string _mangoState = "disconnected";

		private DateTime lastCodeListRequestTime = DateTime.MinValue;
		private readonly Dictionary<string, decimal> lastTickPrice = new Dictionary<string, decimal>();
		private readonly Dictionary<string, decimal> pendingTickPrice = new Dictionary<string, decimal>();
		private readonly Dictionary<string, int> pendingTickCount = new Dictionary<string, int>();

		/// 상태 표시용 원형 이미지 생성
		private static Bitmap MakeCircle(Color color)
		{
			// Draws a 10-pixel anti-aliased disc on an 11x11 bitmap, leaving a one-pixel
			// transparent margin at the right and bottom. The bitmap is returned undisposed and
			// the caller owns it; the constructor keeps one per status color in fields.
			Bitmap bmp = new Bitmap(11, 11);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.Clear(Color.Transparent);
				using (SolidBrush brush = new SolidBrush(color))
				{
					g.FillEllipse(brush, 0, 0, 10, 10);
				}
			}
			return bmp;
		}

		/// 폼 로드 시 탭들을 한 번씩 선택해 미리 생성
		private void PreloadHeavyTabs(object sender, EventArgs e)
		{
			// Unsubscribes itself first so the handler cannot run a second time.
			Load -= PreloadHeavyTabs;
			// With one tab or none there is no other page to visit, and a null control is
			// tolerated.
			if (tabControl3 == null || tabControl3.TabCount <= 1)
			{
				return;
			}
			int current = tabControl3.SelectedIndex;
			for (int i = 0; i < tabControl3.TabCount; i++)
			{
				if (i != current)
				{
					tabControl3.SelectedIndex = i;
				}
			}
			// The starting index is restored after the other pages have been visited, so the user
			// sees the page the designer selected.
			tabControl3.SelectedIndex = current;
			Console.WriteLine("[MainForm] tabControl3 프리로드 완료 (Load 시점)");
		}

		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// 최적화: 모든 자식 컨트롤에 더블버퍼링 재귀 적용 + 탭 전환 시 단일 재그림
			Load += PreloadHeavyTabs;  // 폼 로드 시점에 모든 탭 프리로드
			FormPerfHelper.EnableDoubleBufferingRecursive(this);
			tabControl3.Selecting += (s, e) => FormPerfHelper.SuspendDrawing(tabControl3);
			tabControl3.SelectedIndexChanged += (s, e) => FormPerfHelper.ResumeDrawing(tabControl3);

			// 연결 상태 표시용 신호등 이미지
			_imgGreen    = MakeCircle(Color.FromArgb(0, 180, 0));
			// The Dim images are darker shades of the same green and blue hues as their plain
			// counterparts.
			_imgGreenDim = MakeCircle(Color.FromArgb(0, 130, 0));
			_imgRed      = MakeCircle(Color.FromArgb(200, 0, 0));
			_imgBlue     = MakeCircle(Color.FromArgb(30, 144, 255));
			_imgBlueDim  = MakeCircle(Color.FromArgb(20, 95, 185));
			_imgGray     = MakeCircle(Color.Gray);
			_imgYellow   = MakeCircle(Color.Goldenrod);

			// 폼 초기 상태 이미지 설정
			connectionStatusLabel.Image = _imgRed;
			mangoStatusLabel.Image = _imgGray;

			Common.openApi.SetUiControl(this);
			timer1.Start();
	    	
	    	// Holds the executable's folder, taken from Application.StartupPath rather than the
	    	// current working directory.
	    	m_programDirectory = new DirectoryInfo(Application.StartupPath);
			
			// 버튼 클릭이벤트
			requestButton.Click += new EventHandler(requestAccount_Click);
			startButton.Click += new EventHandler(startButton_Click);
			stopButton.Click += new EventHandler(stopButton_Click);
			saveButton.Click += new EventHandler(saveButton_Click);
			loadButton.Click += new EventHandler(loadButton_Click);
			approveButton.Click += new EventHandler(approveButton_Click);
			approveCheckButton.Click += new EventHandler(approveCheckButton_Click);
			
			// 1000개 종목 표시이슈 로직 그리드 초기화
			stockDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			outstandingDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dayDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			conditionItemDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			tradingViewGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			autoDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			 	
			
			// These enable states are provisional. Further down, startButton is disabled again.
			isTrading = false;
			startButton.Enabled = true;
			stopButton.Enabled = false;
			loadButton.Enabled = true;
			
			// Format is set to Time and then to Custom, and the later Custom setting with
			// CustomFormat HH:mm is the one in effect. ShowUpDown replaces the drop-down calendar
			// with spin buttons.
			buyTimePicker1.Format       = DateTimePickerFormat.Time;
            buyTimePicker1.ShowUpDown   = true;
            buyTimePicker1.Format       = DateTimePickerFormat.Custom;   // (custom format= 'HH:mm 하고자 하는경우만)
            buyTimePicker1.CustomFormat = "HH:mm";                       // (custom format= 'HH:mm 하고자 하는경우만)	
            
            buyTimePicker2.Format       = DateTimePickerFormat.Time;
            buyTimePicker2.ShowUpDown   = true;
            buyTimePicker2.Format       = DateTimePickerFormat.Custom;   // (custom format= 'HH:mm 하고자 하는경우만)
            buyTimePicker2.CustomFormat = "HH:mm";                       // (custom format= 'HH:mm 하고자 하는경우만)
			
			allSellDateTimePicker.Format       = DateTimePickerFormat.Time;
            allSellDateTimePicker.ShowUpDown   = true;
            allSellDateTimePicker.Format       = DateTimePickerFormat.Custom;   // (custom format= 'HH:mm 하고자 하는경우만)
            allSellDateTimePicker.CustomFormat = "HH:mm";      
            
            allBuyDateTimePicker.Format       = DateTimePickerFormat.Time;
            allBuyDateTimePicker.ShowUpDown   = true;
            allBuyDateTimePicker.Format       = DateTimePickerFormat.Custom;   // (custom format= 'HH:mm 하고자 하는경우만)
            allBuyDateTimePicker.CustomFormat = "HH:mm";

			// Default times are assigned here, before loadConfig runs further down.
			buyTimePicker1.Value = new DateTime(2010, 1, 1, 17, 0, 0);
			buyTimePicker2.Value = new DateTime(2010, 1, 1, 9, 00, 0);
			allSellDateTimePicker.Value = new DateTime(2010, 1, 1, 5, 50, 0);
			allBuyDateTimePicker.Value = new DateTime(2010, 1, 1, 5, 50, 0);

            // 추가매수시간 picker2 추가설정
            allBuy2DateTimePicker.Format       = DateTimePickerFormat.Time;
            allBuy2DateTimePicker.ShowUpDown   = true;
            allBuy2DateTimePicker.Format       = DateTimePickerFormat.Custom;
            allBuy2DateTimePicker.CustomFormat = "HH:mm";
            allBuy2DateTimePicker.Value = new DateTime(2010, 1, 1, 23, 25, 0);

			// Settings are loaded after the pickers and grids are configured and before the
			// adapter events are subscribed.
			loadConfig();
			loadOrder();
			
			Common.openApi.OnEventConnect += OnEventConnect;
			Common.openApi.OnReceiveMsg += OnReceiveMsg;

			// WS 콜백 핸들러
			Common.openApi.Ws.OnReceiveConditionList += OnReceiveConditionList;
			Common.openApi.Ws.OnReceiveRealCondition += OnReceiveRealCondition;
			Common.openApi.Ws.OnReceiveRealPrice += OnReceiveRealPrice;
			Common.openApi.Ws.OnReceiveOrderNotify += OnReceiveOrderNotify;
			Common.openApi.Ws.OnReceiveConditionData += OnReceiveConditionData;
			
			//
			buyTypeRadioButton1.CheckedChanged += new EventHandler(buyTypeRadioButton_CheckedChanged);
			buyTypeRadioButton2.CheckedChanged += new EventHandler(buyTypeRadioButton_CheckedChanged);


			
			CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
			CommonFunction.WriteMessage(messagTextBox, "자동매매 프로그램이 실행되었습니다.");
			CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
			CommonFunction.WriteMessage(messagTextBox, "1. 계좌번호를 선택 합니다.");
			CommonFunction.WriteMessage(messagTextBox, "2. 자동매매 주문설정 항목들을 셋팅 합니다.");
			CommonFunction.WriteMessage(messagTextBox, "3. 조건검색식을 선택합니다.");
			CommonFunction.WriteMessage(messagTextBox, "4. '자동매매 시작' 버튼을 클릭합니다.");
			
			//
			isFirstAuto = false;
			
			{
				// Example: ProfileIndex 2 gives the suffix " [계정 2]", while an index of 1 or below
				// leaves it out. The version then follows after three spaces and "v_".
				string _profileTag = Constants.ProfileIndex > 1 ? $" [계정 {Constants.ProfileIndex}]" : "";
				this.Text = Constants.PROGRAM_ALIAS + _profileTag + "   v_" + Constants.APP_VERSION;
			}
			_updateNotice = "   v_" + Constants.APP_VERSION;

			// 버튼 상태 초기화
			loginButton.Enabled     = true;
			loginButton.Click      += new EventHandler(loginButton_Click);
			// Final startup state: among login, request and start, only login is clickable.
			// requestGetApproveKeyDetail unlocks the other two when it receives resultCode 0000
			// while not trading.
			requestButton.Enabled   = false;
			startButton.Enabled     = false;

			// Application_Idle runs every time the message loop runs out of messages, which can be
			// many times per second.
			System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);

			sendTelegramMessage("자동매매 프로그램이 실행되었습니다.");

			// 테마 적용
			ApplyTheme();
		}
		
		/// 테마 색상 팔레트 적용 (MainForm 전용)
		/// - 버튼: 종류별 색으로 강조
		/// - 그리드(DataGridView): 헤더 색상 + 교차행 색상
		private void ApplyTheme()
		{
			// 버튼 색상 (종류별 + 연회색 테두리)
			var loginColor   = Color.Linen;      // 로그인/요청/인증 계열 — 연베이지
			var startColor   = Color.Aqua;       // 시작/중지 계열 — 하늘
			var fileColor    = Color.LightBlue;  // 저장/불러오기/업데이트 계열 — 연파랑
			var exitColor    = SystemColors.ButtonShadow;
			var btnBorder    = Color.FromArgb(140, 140, 140);  // 모든 버튼 동일 연회색 테두리

			foreach (var btn in new[] { loginButton, requestButton, approveButton, approveCheckButton })
			{
				btn.BackColor = loginColor;
				btn.FlatStyle = FlatStyle.Flat;
				btn.FlatAppearance.BorderColor = btnBorder;
			}
			foreach (var btn in new[] { startButton, stopButton, buyResetButton, allSellStockButton })
			{
				btn.BackColor = startColor;
				btn.FlatStyle = FlatStyle.Flat;
				btn.FlatAppearance.BorderColor = btnBorder;
			}
			foreach (var btn in new[] { saveButton, loadButton, updateButton })
			{
				btn.BackColor = fileColor;
				btn.FlatStyle = FlatStyle.Flat;
				btn.FlatAppearance.BorderColor = btnBorder;
			}
			exitButton.BackColor = exitColor;
			exitButton.FlatStyle = FlatStyle.Flat;
			exitButton.FlatAppearance.BorderColor = btnBorder;

			// 그리드 색상 — 회청색 헤더 + 매우 밝은 파랑 교차행
			var gridHeader    = Color.FromArgb(195, 210, 222);  // 차분한 회청색 헤더
			var gridHeaderFg  = Color.FromArgb(35, 50, 65);     // 네이비 텍스트
			var gridAlt       = Color.FromArgb(245, 248, 252);   // 매우 밝은 파스텔 블루 교차행
			var gridLine      = Color.FromArgb(160, 180, 200);   // 옅은 파랑 헤더 선택색
			// This single Font instance is shared by the header styles of all six grids.
			var headerFont    = new Font("맑은 고딕", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);

			var grids = new[] { stockDataGridView, outstandingDataGridView, dayDataGridView,
			                    autoDataGridView, conditionItemDataGridView, tradingViewGridView };
			foreach (var grid in grids)
			{
				grid.EnableHeadersVisualStyles = false;  // visual style이 BackColor 무시하는 것 방지
				grid.ColumnHeadersDefaultCellStyle.BackColor = gridHeader;
				grid.ColumnHeadersDefaultCellStyle.ForeColor = gridHeaderFg;
				grid.ColumnHeadersDefaultCellStyle.Font      = headerFont;
				grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = gridLine;
				grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = gridHeaderFg;
				grid.AlternatingRowsDefaultCellStyle.BackColor = gridAlt;
			}

			// 초기 체크박스 상태 기준으로 컬럼 표시 적용
			toolTipShowCheckBox_CheckedChanged(null, null);
		}

		
		void updateButton_Click(object sender, EventArgs e)
		{
			// A new UpdateForm is created and stored in the field on each click, then shown
			// modally.
			updateForm = new UpdateForm();
			updateForm.StartPosition = FormStartPosition.CenterParent;
			updateForm.ShowDialog();
		}

		void manualButton_Click(object sender, EventArgs e)
		{
			try
			{
				// UseShellExecute true hands the address to the system's default handler. Any
				// failure is shown with its exception text in an error box.
				Process.Start(new ProcessStartInfo { FileName = "https://wikidocs.net/book/19649", UseShellExecute = true });
			}
			catch (Exception caught)
			{
				using (new CenterWinDialog(this))
				{
					MessageBox.Show("매뉴얼 페이지를 여실 수 없습니다." + "\n" + caught.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void approveButton_Click(object sender, EventArgs e)
		{

			// 인증키 텍스트박스가 편집 가능한 상태면 입력값 사용
			if (approveKeyTextBox.ReadOnly == false)
			{
				this._approveKeyValue = approveKeyTextBox.Text;
			}

			// This branch is also reached when the box is read-only and no key is stored.
			if (string.IsNullOrEmpty(_approveKeyValue))
			{
				using (new CenterWinDialog(this))
					MessageBox.Show("인증키를 입력 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			HttpContent sendData = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>()
			{
				new KeyValuePair<string, string>("approveKey", this._approveKeyValue),
				new KeyValuePair<string, string>("agreeYn", "Y")
			});
			
			// The call is not awaited, so the handler returns at once. The result is handled on
			// the UI thread once the response arrives.
			requestRegisterApproveKey(sendData);
		}
			
		/// <summary>
		/// Posts the key to the registration address and acts on the parsed answer. Because the
		/// method is async void, failures must be handled inside it: the catch turns timeouts,
		/// network errors, JSON errors and a response that yields no object into an error box.
		/// Continuations resume on the UI thread, so labels are set directly.
		/// </summary>
		private async void requestRegisterApproveKey(HttpContent sendData)
	    {
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// A fresh HttpClient is used for each request, with a 5-second limit. A
					// timeout surfaces as an exception that the catch below handles.
					client.Timeout = TimeSpan.FromSeconds(5);

					using (HttpResponseMessage response = await client.PostAsync(Constants.RESISTER_APPROVE_KEY_URL, sendData))
					{
						using (HttpContent content = response.Content)
						{
							// The status code is not examined; the body alone decides the outcome.
							string result = await content.ReadAsStringAsync();
							
							Console.WriteLine("requestRegisterApproveKey==========="+result);
							
							
							USER_MEMBER = JsonConvert.DeserializeObject<MemberModel>(result);
							// "0000".Equals is used so that a null resultCode counts as a failure
							// instead of throwing.
							if ("0000".Equals(USER_MEMBER.resultCode))
							{

								String period = USER_MEMBER.startDate + " ~ " + USER_MEMBER.endDate;

								periodStartLabel.Text = USER_MEMBER.startDate;
								periodEndLabel.Text = USER_MEMBER.endDate;
								periodTermLabel.Text = USER_MEMBER.remainDays;
								periodApproveLabel.Text = USER_MEMBER.approveYnName;
								approveDescLabel.Text = USER_MEMBER.approveDesc;
								
								// saveConfig runs only on success, after the labels are filled.
								saveConfig();

								using (new CenterWinDialog(this))
									MessageBox.Show("정상적으로 인증키가 등록 되었습니다.\n이용기간 : " + period, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

								// MessageBox.Show here is modal, so successVersionCheck runs only
								// after the user closes the dialog.
								successVersionCheck();
								return;
							}

							// Any other resultCode shows the server's resultMessage as it is.
							using (new CenterWinDialog(this))
								MessageBox.Show(USER_MEMBER.resultMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				using (new CenterWinDialog(this))
					MessageBox.Show(string.Format("오류가 발생하였습니다.\r\n[{0}]", ex.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
	    }
		
		void approveCheckButton_Click(object sender, EventArgs e)
		{
			// 인증키 텍스트박스가 편집 가능한 상태면 입력값 사용
			if (approveKeyTextBox.ReadOnly == false)
			{
				this._approveKeyValue = approveKeyTextBox.Text;
			}

			// 기본구조 : 인증확인 -> 자동(로그인/조건검색식)
			string approveKey = _approveKeyValue;

			// Whitespace-only keys are rejected here, while the register handler rejects only
			// empty ones.
			if (string.IsNullOrWhiteSpace(approveKey))
			{
				this.BeginInvoke((Action)(() =>
				{
					MessageBox.Show(this, "먼저 인증키를 입력 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}));
				return;
			}

			// appVersion must stay equal to Constants.APP_VERSION, which the title and
			// _updateNotice show.
			HttpContent sendData = new FormUrlEncodedContent( new List<KeyValuePair<string, string> >()
			{
				new KeyValuePair <string, string> ("approveKey", approveKey),
				new KeyValuePair <string, string> ("appVersion", "1.0.3")
			});
		
			// Not awaited. Like registration, the result is handled after the response arrives.
			requestGetApproveKeyDetail(sendData);
		}
		
		
		/// <summary>
		/// Asks the server for the key's details. resultCode 0000 means the key is known; validYn
		/// then separates a usable key from one that is unregistered (approveYn N) or expired.
		/// Message boxes here are posted with BeginInvoke, so code after them, such as
		/// loginExchange, runs before the box appears. Failures only write to messagTextBox and
		/// show no dialog.
		/// </summary>
		private async void requestGetApproveKeyDetail(HttpContent sendData)
		{
		 	try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(5);

					using (HttpResponseMessage response = await client.PostAsync(Constants.GET_APPROVE_KEY_DETAIL_URL, sendData))
					{
						using (HttpContent content = response.Content)
						{
						    string result = await content.ReadAsStringAsync();
							Console.Out.WriteLine("requestCheckUserInfo========="+result);
						    
							USER_MEMBER = JsonConvert.DeserializeObject<MemberModel>(result);
						    if ("0000".Equals(USER_MEMBER.resultCode))
						    {
								// Buttons are unlocked only while not trading. A re-check during
								// trading leaves the current enable states untouched.
								if (!isTrading)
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
								
								// saveConfig runs for any 0000 answer, before validYn is examined,
								// so the labels of an unusable key are saved as well.
								saveConfig();

							  	if ("Y".Equals(USER_MEMBER.validYn)) {

									this.BeginInvoke((Action)(() =>
									{
										MessageBox.Show(this, "정상적인 인증키 입니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}));
									
									// With auto start on, a session that is not logged in goes to
									// loginExchange first. Only a logged-in, idle session calls
									// startCondition directly, and its own checks still require an
									// account to be selected.
									if (autoStartCheckBox.Checked && !Common.isLogin)
									{
										loginExchange();
									}
									else if (autoStartCheckBox.Checked && !isTrading)
									{
										startCondition();
									}
								}
								else 
								{
									// Any answer that is neither validYn Y nor approveYn N is
									// reported as expired.
									if ("N".Equals(USER_MEMBER.approveYn)) {
										// 인증 등록 안됨.
										this.BeginInvoke((Action)(() =>
										{
											MessageBox.Show(this, "사용등록이 안된 인증키 입니다. \r\n'인증키 등록' 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										}));
										return;
									}
									
									// 인증완료 이나 기간경과됨. (Expired)
									this.BeginInvoke((Action)(() =>
									{
										MessageBox.Show(this, "이용기관이 경과한 인증키 입니다. \r\n예시상점 사이트에서 인증키 연장후 사용하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}));
									
									return;
								}
							} else {
						    	// A non-0000 answer is both written to the log box and shown in a
						    	// posted dialog.
						    	CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
								CommonFunction.WriteMessage(messagTextBox, USER_MEMBER.resultMessage);	
								this.BeginInvoke((Action)(() =>
								{
									MessageBox.Show(this, USER_MEMBER.resultMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}));
						    }
						}
					}
				}

			}
			catch (Exception ex)
			{
				// Connection and parse failures are only logged, unlike registration, which shows
				// an error box.
				CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
				CommonFunction.WriteMessage(messagTextBox, string.Format("서버접속 오류가 발생하였습니다.\r\n[{0}]", ex.Message));
			}
		}
		
		private async void realConditionCall()
		{
			// Waits two seconds without blocking the UI, then requests the condition list. Return
			// values other than 1 and 0 are not reported.
			await Task.Delay(2000);

		 	int ret = openApi.GetConditionLoad();
			if(ret == 1)
			{
				CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
				CommonFunction.WriteMessage(messagTextBox, "조건식 목록을 요청하였습니다.");
			}
			else if(ret == 0)
			{
				CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
				CommonFunction.WriteMessage(messagTextBox, "조건식 목록을 요청에 실패하였습니다.");
			}
		}
				
		public bool hasCondition(string condName)
		{
			// Reads combo box text, so calls from other threads are marshalled to the UI thread
			// with a blocking Invoke.
			if (this.InvokeRequired)
			{
				return (bool)this.Invoke(new Func<string, bool>(hasCondition), condName);
			}
			
			string[] moniCondition = new string[]{buyConditionComboBox.Text, buyConditionComboBox2.Text, buyConditionComboBox3.Text, buyConditionComboBox4.Text, buyConditionComboBox5.Text, buyConditionComboBox6.Text, buyConditionComboBox7.Text, sellConditionComboBox.Text, sellConditionComboBox2.Text, sellConditionComboBox3.Text};
			
			// Uses an exact, case-sensitive match against the seven buy boxes and the three sell
			// boxes.
			if (Array.IndexOf(moniCondition, condName) > -1) return true;
			
			return false;
		}
		
		public void startCondition()
		{
			if (Common.isLogin == false) {
				using (new CenterWinDialog(this))
					MessageBox.Show("먼저 로그인 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			if (string.IsNullOrEmpty(accountLabel.Text))
			{
				using (new CenterWinDialog(this))
					MessageBox.Show("계좌번호를 선택 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			var chkCondList = new string[]{buyConditionComboBox.Text, buyConditionComboBox2.Text, buyConditionComboBox3.Text, buyConditionComboBox4.Text, buyConditionComboBox5.Text, buyConditionComboBox6.Text, buyConditionComboBox7.Text, sellConditionComboBox.Text, sellConditionComboBox2.Text, sellConditionComboBox3.Text};
			
			int filledCount = 0;
			for (var i = 0; i < chkCondList.Length; i++)
			{
				if (!string.IsNullOrEmpty(chkCondList[i]))
				{
					filledCount+=1;    
				}
			}     
			
			// All blank boxes collapse into one distinct entry, so one is added for them unless
			// all ten are filled. Example: A, B, A and seven blanks give 3+1=4 against 3 distinct
			// (A, B, blank), so the start is refused; A, B, C and seven blanks give 4 and 4. With
			// every box blank the check passes and no condition is requested.
			if (filledCount < 10) filledCount += 1;
			
			int notDupCount = chkCondList.Distinct().Count();
			   
			if (filledCount != notDupCount)
			{
				using (new CenterWinDialog(this))
					MessageBox.Show("조건검색식은 중복해서 설정하실 수 없습니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			   			   
			CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
			CommonFunction.WriteMessage(messagTextBox, "자동매매가 시작되었습니다.");
			CommonFunction.WriteMessage(messagTextBox, "[매수조건식]"+buyConditionComboBox.Text);
			CommonFunction.WriteMessage(messagTextBox, "[1회매수설정금액(USD)]"+onceAmountLabel.Text);
			CommonFunction.WriteMessage(messagTextBox, "[잔고 최대종목수]"+totalCountNumericUpDown.Value.ToString());
			sendTelegramMessage("조건식 자동매매가 시작되었습니다.");
			// 자동매매 중이 아니면 서버 연결
			if (!isTrading) connectMango();
			
			// Start, load and all ten condition boxes are disabled before the requests are sent.
			startButton.Enabled = false;
			stopButton.Enabled = true;
			loadButton.Enabled = false;
			buyConditionComboBox.Enabled = false;
			buyConditionComboBox2.Enabled = false;
			buyConditionComboBox3.Enabled = false;
			buyConditionComboBox4.Enabled = false;
			buyConditionComboBox5.Enabled = false;
			buyConditionComboBox6.Enabled = false;
			buyConditionComboBox7.Enabled = false;
			sellConditionComboBox.Enabled = false;
			sellConditionComboBox2.Enabled = false;
			sellConditionComboBox3.Enabled = false;
			
			// 리스트 초기화
			buyItemList.Clear();
			tvBuyItemList.Clear();
			conditionItemDataGridView.Rows.Clear();
			autoDataGridView.Rows.Clear();

			// An exception from any sendCondition skips the remaining boxes and goes only to the
			// console. isTrading and AutoReconnectEnabled are still set afterwards.
			try
			{
				CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
				CommonFunction.WriteMessage(messagTextBox, "조건검색식 실시간 종목 검색을 요청하였습니다.");

				sendCondition(buyConditionComboBox.Text);
				sendCondition(buyConditionComboBox2.Text);
				sendCondition(buyConditionComboBox3.Text);
				sendCondition(buyConditionComboBox4.Text);
				sendCondition(buyConditionComboBox5.Text);
				sendCondition(buyConditionComboBox6.Text);
				sendCondition(buyConditionComboBox7.Text);
				sendCondition(sellConditionComboBox.Text);
				sendCondition(sellConditionComboBox2.Text);
				sendCondition(sellConditionComboBox3.Text);
			}
			catch (Exception ex) {
				Console.WriteLine(ex.Message);
			}
			isTrading = true;
			Common.openApi.AutoReconnectEnabled = true;
		}
		
		/// 조건식 실시간 검색 요청
		public void sendCondition(string CondName)
		{
			// Blank names are ignored, which lets startCondition pass all ten boxes without
			// filtering them.
			if (!string.IsNullOrEmpty(CondName))
			{
					
				// A name not in Common.conditionObjectList is logged and skipped, so the conditions
				// after it are still requested. Listed numbers are integers: ConditonObject parses them.
				string CondIdx = Common.conditionObjectList.Find(o => o.조건식명 == CondName)?.조건식번호 ?? string.Empty;
				
				if (CondIdx.Equals(string.Empty))
					CommonFunction.WriteMessage(messagTextBox, "[조건식 요청 실패][조건식명:" + CondName + "]");
				else
				{
				    // The name and its parsed number are both passed, and the third argument is 1
				    // for every request.
				    int ret = openApi.SendCondition(CondName, Int32.Parse(CondIdx), 1);
					CommonFunction.WriteMessage(messagTextBox, "[조건식 요청][조건식명:" +  CondName + "]" + CondIdx);
					// 1 means the request went out. On 0 a dialog is shown and stopCondition is
					// called. Other values are only recorded by the log line above.
					if (ret == 1) 
					{
						CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
						CommonFunction.WriteMessage(messagTextBox, "["  + CondName + "]" + "조건검색식 요청에 성공하였습니다.");
						
					}
					else if (ret == 0)
					{
			    		CommonFunction.WriteMessage(messagTextBox, "-------------------------------------------");
						CommonFunction.WriteMessage(messagTextBox, "조건검색식 요청에 실패하였습니다.");
			    		
						using (new CenterWinDialog(this))
							MessageBox.Show("조건검색식 요청에 실패하였습니다.\n잠시후에 다시 시도 하시기 바랍니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						
			    		this.stopCondition();
			    	}
					
					// A one-second pause on the calling thread follows every condition that was
					// found, whatever the result. With ten conditions startCondition takes about
					// ten seconds, and on the UI thread the window cannot repaint during each
					// pause.
					Thread.Sleep(1000);
				}
			}
		}
		
	}
}
