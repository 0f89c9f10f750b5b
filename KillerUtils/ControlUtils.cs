using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KillerUtils
{
    public static class ControlUtils
    {
        /// <summary>
        /// Black on light backgrounds, white on dark ones (by perceived brightness).
        /// </summary>
        public static Color ContrastColor(Color colorBackground)
        {
            double dBrightness = (0.299 * colorBackground.R + 0.587 * colorBackground.G + 0.114 * colorBackground.B) / 255;
            return dBrightness > 0.5 ? Color.Black : Color.White;
        }

        /// <summary>
        /// Keeps the control's ForeColor readable on the background it shows (its own, or the
        /// first non-transparent one of its parents), now and whenever that background or the
        /// parent changes. Child controls inherit the colour unless they set their own.
        /// </summary>
        public static void EnrolControlsInAutoForegroundColorUpdate(Control control)
        {
            EventHandler update = (sender, e) => control.ForeColor = ContrastColor(GetVisibleBackColor(control));
            control.BackColorChanged += update;
            control.ParentChanged += update;
            update(control, EventArgs.Empty);
        }

        private static Color GetVisibleBackColor(Control control)
        {
            while (control.BackColor.A == 0 && control.Parent != null)
            {
                control = control.Parent;
            }
            return control.BackColor;
        }
    }

    /// <summary>
    /// Localised strings of a control's own resources.
    /// </summary>
    public static class LanguageUtils
    {
        public static string GetString(Control owner, string strKey)
        {
            return new ComponentResourceManager(owner.GetType()).GetString(strKey);
        }
    }
}

namespace MibeDor
{
    public static class ControlUtils
    {
        /// <summary>
        /// KillerUtils.ControlUtils' enrolment, also callable as this.EnrolControlsInAutoForegroundColorUpdate().
        /// </summary>
        public static void EnrolControlsInAutoForegroundColorUpdate(this System.Windows.Forms.Control control)
        {
            KillerUtils.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(control);
        }
    }
}
