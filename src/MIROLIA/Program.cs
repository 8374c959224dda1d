/*
 * Enables visual styles, then runs MainForm on an STA thread until the form closes or
 * Application.Exit is called.
 */
using System;
using System.Windows.Forms;

namespace MIROLIA
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
