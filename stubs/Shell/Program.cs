// Stand-in for the client shell (see README): starts the workbench as the host does.
using System;
using System.Windows.Forms;

namespace Shell
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            new Ice.Lib.App.Launch().Run();
        }
    }
}
