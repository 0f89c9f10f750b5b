using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    /// <summary>
    /// The foreground helpers under the name ObriVik uses; the enrolment is KillerUtils.ControlUtils'.
    /// </summary>
    public static class DevExpressControlUtils
    {
        public static void EnrolControlsInAutoForegroundColorUpdate(Control control)
        {
            KillerUtils.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(control);
        }

        /// <summary>
        /// Black or white, whichever reads on the background the control shows (its own, or the
        /// first non-transparent one of its parents).
        /// </summary>
        public static Color GetContrastControlForeColor(Control control)
        {
            while (control.BackColor.A == 0 && control.Parent != null)
            {
                control = control.Parent;
            }
            return KillerUtils.ControlUtils.ContrastColor(control.BackColor);
        }
    }
}
