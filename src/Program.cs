/*
 * Starts the Windows Forms app on a single-threaded apartment thread, running Form1 until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace MVS2623_CAN_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
