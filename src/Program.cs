using System;
using System.Windows.Forms;

namespace SolriRa
{
    static class Program
    {
        /// <summary>
        /// An optional first argument N runs the program on Profile_N; without it Profile_1 is used.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int profileIndex;
            if (args.Length > 0 && int.TryParse(args[0], out profileIndex) && profileIndex > 0)
            {
                Constants.ProfileIndex = profileIndex;
            }
            Constants.InitProfileDir();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
