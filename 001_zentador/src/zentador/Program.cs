using System;
using System.Windows.Forms;

namespace zentador
{
    static class Program
    {
        /// <summary>
        /// Starts the report window; the optional first argument is the report language (0-4).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
                WinZhi.Languae_selected = int.Parse(args[0]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form3());
        }
    }
}
