using System;
using System.Windows.Forms;

namespace Ralnetra.HtmlDiff
{
    static class Program
    {
        /// <summary>
        /// The command line arguments, which the FormMain constructor reads. Never null.
        /// </summary>
        internal static string[] Arguments { get; set; } = new string[0];

        [STAThread]
        static void Main(string[] args)
        {
            Arguments = args;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
