/*
 * Runs Main_Form as the application's window until it closes.
 */
using System;
using System.Windows.Forms;

namespace UCD9080_EVM_GUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main_Form());
        }
    }
}
