/*
 * A fixed dialog whose run button starts a separate updater process and returns at once, without
 * waiting for it or closing itself; only the close button closes the form, and any exception from
 * the start is shown in an error box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolriRa
{
    /// <summary>
    /// 업데이트: shows the running version and starts the updater (Constants.VERSION_PROCESS_NAME)
    /// from the program folder.
    /// </summary>
    public class UpdateForm : Form
    {
        private Label versionLabel;
        private Button runUpdateButton;
        private Button closeButton;

        public UpdateForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.versionLabel = new Label();
            this.runUpdateButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(20, 25);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "현재 버전 : " + Constants.APP_VERSION;
            // 
            // runUpdateButton
            // 
            this.runUpdateButton.Location = new Point(20, 70);
            this.runUpdateButton.Name = "runUpdateButton";
            this.runUpdateButton.Size = new Size(140, 30);
            this.runUpdateButton.Text = "업데이트 실행";
            this.runUpdateButton.Click += new EventHandler(this.runUpdateButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(180, 70);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(100, 30);
            this.closeButton.Text = "닫기";
            this.closeButton.Click += (s, e) => this.Close();
            // 
            // UpdateForm
            // 
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.runUpdateButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.Text = "업데이트";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void runUpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Path.Combine(Application.StartupPath, Constants.VERSION_PROCESS_NAME));
            }
            catch (Exception caught)
            {
                using (new CenterWinDialog(this))
                {
                    // The exception's message goes on a second line, so the user sees why the
                    // start failed.
                    MessageBox.Show("업데이트 프로그램을 시작 하실 수 없습니다." + "\n" + caught.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
