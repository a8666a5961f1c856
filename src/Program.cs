/*
 * Runs the main edaxGUI window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace edaxGUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new edaxGUI());
        }
    }
}
