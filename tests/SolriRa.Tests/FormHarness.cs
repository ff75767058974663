using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolriRa.Tests
{
    /// <summary>
    /// Builds MainForm as Program does, on a profile folder of its own, shows it and runs the
    /// message loop until a result appears. Message boxes are read and answered by a timer.
    /// </summary>
    internal sealed class FormHarness : IDisposable
    {
        private static int nextProfile = 100 + Process.GetCurrentProcess().Id % 1000 * 10;

        public MainForm Form { get; private set; }
        public readonly List<string> Dialogs = new List<string>();
        private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private WindowsFormsSynchronizationContext uiContext;
        public DialogResult Answer = DialogResult.Yes;
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        private bool programLoop;

        /// <param name="configJson">Profile_N/configInfo.json to start from.</param>
        /// <param name="standInData">Top-level fields that replace the stand-in's data file.</param>
        /// <param name="asProgram">Leaves the window unshown for <see cref="RunAsProgram"/>.</param>
        public FormHarness(string configJson = null, object standInData = null, bool asProgram = false)
        {
            // The stand-in, and with it the server settings, come before any program type is used.
            StandInServer.Ensure();
            StandInServer.Post("/stand-in/reset", standInData ?? new { });
            Open(configJson, asProgram);
        }

        private void Open(string configJson, bool asProgram)
        {
            uiContext = new WindowsFormsSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(uiContext);
            Common.openApi = new KiwoomApiAdapter();
            Common.orderList.Clear();
            Common.conditionObjectList.Clear();
            Common.isLogin = false;
            Constants.ProfileIndex = Interlocked.Increment(ref nextProfile);
            if (Directory.Exists(Constants.ProfileDir)) Directory.Delete(Constants.ProfileDir, true);
            Constants.InitProfileDir();
            if (configJson != null) File.WriteAllText(Constants.CONFIG_FILE_PATH, configJson);

            closer.Tick += (s, e) => AnswerDialogs();
            closer.Start();
            // The fonts of earlier windows are freed here, not by Mono's finalizer thread while
            // this window builds its own: libgdiplus can crash when both touch fonts at once.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Form = new MainForm();
            if (asProgram) return;
            Form.Show();
            // The first idle runs the program's start-up checks, as Application.Run would.
            Wait(300);
        }

        /// <summary>
        /// Mono keeps message boxes out of Application.OpenForms; its table of native windows
        /// (Hwnd.windows) still leads to them.
        /// </summary>
        private void AnswerDialogs()
        {
            var windows = (Hashtable)typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd")
                .GetField("windows", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            List<Form> boxes;
            lock (windows)
            {
                boxes = windows.Keys.Cast<object>().Select(k => Control.FromHandle((IntPtr)k) as Form)
                    .Where(f => f != null && f.IsHandleCreated && (f.GetType().Name == "MessageBoxForm" || f is UpdateForm) && !f.InvokeRequired).Distinct().ToList();
            }
            foreach (Form box in boxes)
            {
                // A box is answered once it shows; one that Mono leaves unshown is answered after a second.
                if (!seen.ContainsKey(box)) seen[box] = DateTime.Now;
                if (!box.Visible && DateTime.Now - seen[box] < TimeSpan.FromSeconds(1)) continue;
                seen[box] = DateTime.MinValue;
                if (box is UpdateForm)
                {
                    Dialogs.Add(nameof(UpdateForm));
                    box.Close();
                    continue;
                }
                Dialogs.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.DialogResult = Answer;
            }
        }

        public T Get<T>(string name) where T : class
        {
            if (!controls.TryGetValue(name, out Control control))
            {
                Control[] found = Form.Controls.Find(name, true);
                Assert.True(found.Length > 0, "no control " + name);
                controls[name] = control = found[0];
            }
            return control as T;
        }

        public string Log => Get<RichTextBox>("messagTextBox").Text;

        /// <summary>
        /// Runs the window as Program does: one Application.Run on the form. The steps are posted
        /// into that loop once the start-up box has been answered; the form is closed after them.
        /// </summary>
        public void RunAsProgram(Action steps)
        {
            ExceptionDispatchInfo failure = null;
            var start = new System.Windows.Forms.Timer { Interval = 50 };
            start.Tick += (s, e) =>
            {
                // Mono fires timers inside a box's own loop too: the box's loop is over once it is no longer modal.
                if (!Dialogs.Contains("먼저 인증키 등록을 하시기 바랍니다.") || seen.Keys.Any(box => box.Modal)) return;
                start.Dispose();
                programLoop = true;
                try { steps(); }
                catch (Exception caught) { failure = ExceptionDispatchInfo.Capture(caught); }
                programLoop = false;
                if (!Form.IsDisposed) Form.Close();
            };
            start.Start();
            Application.Run(Form);
            failure?.Throw();
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public bool Until(Func<bool> condition, int timeoutMs = 15000)
        {
            var clock = Stopwatch.StartNew();
            // Inside the program's own loop the wait pumps as a click handler would, starting no loop.
            while (programLoop && !Holds(condition) && clock.ElapsedMilliseconds <= timeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (programLoop) return condition();
            using (var context = new ApplicationContext())
            using (var poll = new System.Windows.Forms.Timer { Interval = 20 })
            {
                poll.Tick += (s, e) =>
                {
                    // Asked again on every tick: a quit taken by a message box's own loop is lost.
                    if (Holds(condition) || clock.ElapsedMilliseconds > timeoutMs)
                    {
                        context.ExitThread();
                    }
                };
                poll.Start();
                // Mono drops the WinForms context when a loop ends; the program's own loop keeps
                // it, so replies to what runs in this loop come back to this thread.
                SynchronizationContext.SetSynchronizationContext(uiContext);
                Application.Run(context);
            }
            return condition();
        }

        /// <summary>A grid read while the program is half-way through changing it counts as not yet.</summary>
        private static bool Holds(Func<bool> condition)
        {
            try { return condition(); }
            catch (InvalidOperationException) { return false; }
        }

        public void Wait(int ms)
        {
            var clock = Stopwatch.StartNew();
            Until(() => clock.ElapsedMilliseconds >= ms, ms + 1000);
        }

        /// <summary>Types the stand-in's key pair into the key boxes and saves, as a user would.</summary>
        public string SaveKeys(string apiKey = "STANDIN-APP-KEY", string secretKey = "STANDIN-SECRET-KEY")
        {
            Get<TextBox>("apiKeyTextBox").Text = apiKey;
            Get<TextBox>("secretKeyTextBox").Text = secretKey;
            return SaveSettings();
        }

        /// <summary>Clicks 설정저장 and returns what it wrote, to start another run from.</summary>
        public string SaveSettings()
        {
            var settings = Get<TabControl>("tabControl3");
            settings.SelectedTab = settings.TabPages["일반설정"];
            InLoop(() => Get<Button>("saveButton").PerformClick());
            return File.ReadAllText(Constants.CONFIG_FILE_PATH);
        }

        /// <summary>A relay message, handed to the window as MangoClient hands it, on the UI thread.</summary>
        public void Relay(string message) => InLoop(() => Form.Ws_OnMessageTradingView(message));

        /// <summary>The point just after the relay accepted the key: the Kiwoom login runs from here.</summary>
        public void LoginBehindLicence()
        {
            if ((string)Private("_apiKeyValue") == "") SaveKeys();
            Relay("{\"type\":\"CONNECT_SUCCESS\"}");
            Assert.True(Until(() => Common.isLogin && Get<Label>("accountLabel").Text != "" && Log.Contains("트레이딩뷰 웹훅 수신 대기중입니다.")), Log);
        }

        /// <summary>
        /// Auto trading as a user sets it up: in a first run the settings are chosen after login and
        /// saved with 자동시작, and the next run logs in and starts trading by itself.
        /// </summary>
        public static FormHarness Trading(Action<FormHarness> settings, bool expectStart = true, object standInData = null)
        {
            var h = new FormHarness(TradingSettings(settings, standInData), standInData);
            h.StartTrading(expectStart);
            return h;
        }

        /// <summary>The first run: the settings chosen after login and saved with 자동시작.</summary>
        public static string TradingSettings(Action<FormHarness> settings, object standInData = null)
        {
            using (var first = new FormHarness(standInData: standInData))
            {
                first.LoginBehindLicence();
                Assert.True(first.Until(() => first.Get<ComboBox>("buyConditionComboBox").Items.Count > 1));
                first.Get<CheckBox>("autoStartCheckBox").Checked = true;
                first.Get<DateTimePicker>("buyTimePicker1").Value = new DateTime(2010, 1, 1, 0, 0, 0);
                first.Get<DateTimePicker>("buyTimePicker2").Value = new DateTime(2010, 1, 1, 23, 59, 0);
                settings(first);
                return first.SaveSettings();
            }
        }

        /// <summary>The next run: it logs in and starts trading by itself.</summary>
        public void StartTrading(bool expectStart = true)
        {
            Relay("{\"type\":\"CONNECT_SUCCESS\"}");
            Assert.True(Until(() => Log.Contains("트레이딩뷰 웹훅 수신 대기중입니다.")), Log);
            if (expectStart)
            {
                // Auto start runs twice: once after the login and once when the condition list comes.
                Assert.True(Until(() => Log.Split('\n').Count(l => l.EndsWith("자동매매가 시작되었습니다.")) == 2 && Get<Button>("stopButton").Enabled
                    && !Get<ComboBox>("buyConditionComboBox").Enabled && Get<ComboBox>("buyConditionComboBox").Text != ""), Log);
                // The registrations go out one by one after the starts, and are confirmed 3 s later.
                Wait(4000);
            }
        }

        /// <summary>Condition seqs the program has registered at the stand-in (GCNSRREQ type 1).</summary>
        public static string[] RegisteredConditions() =>
            StandInServer.State()["sessions"].SelectMany(s => s["conditions"]).Select(c => (string)c).Distinct().OrderBy(c => c).ToArray();

        /// <summary>Clicks a grid cell's content (button or check box) as the mouse does: the grid's own button down and up.</summary>
        public void ClickCell(string gridName, string column, int row)
        {
            var grid = Get<DataGridView>(gridName);
            InLoop(() =>
            {
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
                var at = (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2));
                MethodInfo wndProc = typeof(DataGridView).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // WM_LBUTTONDOWN with the left button held, then WM_LBUTTONUP.
                wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x201, (IntPtr)1, at) });
                wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x202, IntPtr.Zero, at) });
            });
        }

        /// <summary>
        /// Runs a user action from inside the message loop, where the program's clicks run: Mono
        /// drops the WinForms context between loops, and replies to a click made there would come
        /// back on another thread.
        /// </summary>
        public void InLoop(Action action)
        {
            bool done = false;
            Form.BeginInvoke(new Action(() => { try { action(); } finally { done = true; } }));
            Assert.True(Until(() => done));
        }

        public object Private(string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo field = typeof(MainForm).GetField(name, all);
            return field != null ? field.GetValue(Form) : typeof(MainForm).GetProperty(name, all).GetValue(Form);
        }

        public void Dispose()
        {
            // Replies still on their way finish against the open window.
            Wait(300);
            closer.Stop();
            closer.Dispose();
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            Common.openApi.AutoReconnectEnabled = false;
            Common.openApi.Ws.Disconnect();
            try { Directory.Delete(Constants.ProfileDir, true); } catch (IOException) { }
        }
    }
}
