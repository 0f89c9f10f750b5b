/*
 * Defines an otherwise empty window that only applies its designer layout.
 */
using System.Windows.Forms;

namespace WifiCredentialPrompter
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Applies the 800 by 450 size and font-based scaling.
            InitializeComponent();
        }
    }
}
