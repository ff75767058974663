/*
 * Builds a fixed-size help dialog showing three labels and a close button that sets an OK result
 * and closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolriRa
{
    /// <summary>
    /// 도움말: the program's name, its version and the address of the manual.
    /// </summary>
    public class HelpForm : Form
    {
        private Label programLabel;
        private Label versionLabel;
        private Label manualLabel;
        private Button closeButton;

        public HelpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.programLabel = new Label();
            this.versionLabel = new Label();
            this.manualLabel = new Label();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // programLabel
            // 
            this.programLabel.AutoSize = true;
            this.programLabel.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.programLabel.Location = new Point(20, 20);
            this.programLabel.Name = "programLabel";
            this.programLabel.Text = Constants.PROGRAM_ALIAS;
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(20, 55);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "버전 : " + Constants.APP_VERSION;
            // 
            // manualLabel
            // 
            this.manualLabel.AutoSize = true;
            this.manualLabel.Location = new Point(20, 80);
            this.manualLabel.Name = "manualLabel";
            this.manualLabel.Text = "매뉴얼 : https://wikidocs.net/book/19649";
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = DialogResult.OK;
            this.closeButton.Location = new Point(250, 115);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(90, 28);
            this.closeButton.Text = "닫기";
            this.closeButton.Click += (s, e) => this.Close();
            // 
            // HelpForm
            // 
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.programLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.manualLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.Text = "도움말";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
