/*
 * Starts the Windows Forms message loop on an STA thread, showing the main form.
 */
using System;
using System.Windows.Forms;

namespace xmlrpc_ping_tool
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMainGarneMex());
        }
    }
}
