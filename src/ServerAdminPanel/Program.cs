/*
 * Runs the admin panel's main window on a single-threaded apartment message loop.
 */
using System;
using System.Windows.Forms;

namespace ServerAdminPanel
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainWindow());
        }
    }
}
