/*
 * Static entry point that opens the speed test window as a modal dialog over an optional WinForms
 * parent and hands back the accepted bandwidth values. The two shorter Run overloads fill in
 * defaults and forward to the full one. The full overload copies its arguments into a
 * SpeedTestWindowSettings, shows the window, and copies results back only when the user confirmed
 * with OK.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;

namespace SpeedtestCustom
{
    public static class SpeedTest
    {
        public static Boolean Run(Form formParent, int iX, int iY, byte AlphaBG, byte RedBG, byte GreenBG, byte BlueBG, String strURL, Boolean bShowInfoLabels, ref Int64 lBandwidthUp, ref Int64 lBandwidthDown)
        {
            Int64 lLinkSpeed = -1;
            // Defaults to an opaque white foreground, with the speed test on and link speed off.
            // The link speed result is discarded.
            return Run(formParent, iX, iY, AlphaBG, RedBG, GreenBG, BlueBG, 255, 255, 255, 255, strURL, bShowInfoLabels, true, false, ref lBandwidthUp, ref lBandwidthDown, out lLinkSpeed);
        }

        public static Boolean Run(Form formParent, int iX, int iY, byte AlphaBG, byte RedBG, byte GreenBG, byte BlueBG, byte AlphaFG, byte RedFG, byte GreenFG, byte BlueFG, String strURL, Boolean bShowInfoLabels, Boolean bRunSpeedtest, ref Int64 lBandwidthUp, ref Int64 lBandwidthDown)
        {
            Int64 lLinkSpeed = -1;
            // Like the overload above but with caller-chosen colors and test choice. Link speed
            // stays off.
            return Run(formParent, iX, iY, AlphaBG, RedBG, GreenBG, BlueBG, AlphaFG, RedFG, GreenFG, BlueFG, strURL, bShowInfoLabels, bRunSpeedtest, false, ref lBandwidthUp, ref lBandwidthDown, out lLinkSpeed);
        }

        /// <summary>
        /// Returns true only on OK. On any other close, the ref bandwidths keep their incoming
        /// values and lLinkSpeed stays -1.
        /// </summary>
        public static Boolean Run(Form formParent, int iX, int iY, byte AlphaBG, byte RedBG, byte GreenBG, byte BlueBG, byte AlphaFG, byte RedFG, byte GreenFG, byte BlueFG, String strURL, Boolean bShowInfoLabels, Boolean bRunSpeedtest, Boolean bRunLinkspeed, ref Int64 lBandwidthUp, ref Int64 lBandwidthDown, out Int64 lLinkSpeed)
        {
            // variables to overridde defaults
            SpeedTestWindowSettings settings = new SpeedTestWindowSettings();
            Boolean retValue = false;

            lLinkSpeed = -1;

            // background color
            settings.bkground = Color.FromArgb(AlphaBG, RedBG, GreenBG, BlueBG);

            // foreground color
            settings.foreground = Color.FromArgb(AlphaFG, RedFG, GreenFG, BlueFG);

            // window start position within the parent window
            settings.startLoc = new Point(iX, iY);
           
            // current bandwidth values
            settings.currentBWdown = lBandwidthDown;
            // The incoming values fill the text boxes and are restored on cancel or on invalid
            // input.
            settings.currentBWup = lBandwidthUp;

            // run linkspeed test
            settings.runLinkSpeed = bRunLinkspeed;
            settings.runSpeedTest = bRunSpeedtest;

            settings.speedtest_url = strURL;

            SpeedtestWindow stWin = new SpeedtestWindow(settings);

            // attach to the parent form
            if (formParent != null)
            {
                WindowInteropHelper interopHelper = new WindowInteropHelper(stWin);

                // Makes the WinForms form the native owner of the WPF window, so the dialog stays
                // above it.
                interopHelper.Owner = formParent.Handle;
            }

            // Blocks until the window closes.
            stWin.ShowDialog();

            if (stWin.dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                retValue = true;
                lBandwidthUp = stWin.lBandwidthUp;
                lBandwidthDown = stWin.lBandwidthDown;

                lLinkSpeed = stWin.lLinkSpeed;
            }

            return (retValue);
        }


    }
}
