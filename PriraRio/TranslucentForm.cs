using System.Windows.Forms;

namespace PriraRio
{
    public partial class TranslucentForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The designer makes this form borderless, 50% opaque and absent from the taskbar.
        /// </summary>
        public TranslucentForm()
        {
            InitializeComponent();

            // hack: enroll form so it gets the auto foreground color updated
            MibeDor.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
        }
    }
}
