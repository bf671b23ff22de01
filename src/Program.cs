using System;
using System.Windows.Forms;
using GameExample.Reversi;

namespace GameExample
{
    internal static class Program
    {
        /// <summary>
        ///   The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The form is disposed only after Application.Run returns, so the manager and renderer
            // outlive the message loop.
            using (var mainForm = new MainForm())
            {
                var manager = new GameManager(mainForm);
                Application.Run(mainForm);
            }
        }
    }
}
