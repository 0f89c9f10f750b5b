using System;
using System.Windows.Forms;

namespace MelveRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DiagnosticBox());
        }
    }
}
