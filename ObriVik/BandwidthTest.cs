/*
 * Dialog form that shows a bandwidth test's target server details and its upload and download
 * results. Callers set the string properties, which write straight into labels, and set the two
 * state properties, which drive each marquee bar through UpdateMarqueeState. Speeds are set in
 * bits per second, shown as megabits, and read back by parsing the text boxes. While Cancel is
 * disabled the form refuses to close, and any maximize is undone.
 */
using System;
using System.Windows.Forms;
using EvroTia;
using DevExpress.XtraGrid.Columns;
using PriraRio;
using MibeDor;
using DevExpress.XtraEditors;

namespace ObriVik
{
    public partial class BandwidthTest : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The phases a test direction can be in; each one maps to a look of its marquee bar in
        /// UpdateMarqueeState.
        /// </summary>
        public enum SpeedTestState
        {
            NotRunning,
            Running,
            Completed
        }

        public BandwidthTest()
        {
            InitializeComponent();

            //Update the label colors on OnChange of app color options.
            PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
        }

        /// <summary>
        /// Applies a state to one bar. It is shared by the upload and download state setters so
        /// both bars react the same way.
        /// </summary>
        private void UpdateMarqueeState(DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl, SpeedTestState speedTestState)
        {
            switch(speedTestState)
            {
                case SpeedTestState.NotRunning:
                    marqueeProgressBarControl.Visible = true;
                    marqueeProgressBarControl.Properties.Paused = true;
                    // A paused bar with zero marquee width gives the idle look the designer also
                    // gives the upload bar at start.
                    marqueeProgressBarControl.Properties.MarqueeWidth = 0;
                    marqueeProgressBarControl.Text = ObriVik.Properties.Resources.strSpeedTestNotRunning;
                    break;
                case SpeedTestState.Running:
                    marqueeProgressBarControl.Visible = true;
                    marqueeProgressBarControl.Properties.Paused = false;
                    marqueeProgressBarControl.Properties.MarqueeWidth = 100;
                    marqueeProgressBarControl.Text = ObriVik.Properties.Resources.strSpeedTestRunning;
                    break;
                // Completed changes only visibility and pause and leaves Text and MarqueeWidth as
                // they were, so setting NotRunning or Running later shows the bar again.
                case SpeedTestState.Completed:
                    marqueeProgressBarControl.Visible = false; // hide the bar when there is no native progress/percentage indicator to control the bar from the speedtest.net api
                    marqueeProgressBarControl.Properties.Paused = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This and the next string properties keep no copy of their value; the getter returns
        /// whatever the label currently shows.
        /// </summary>
        public string TargetHostName
        {
            get
            {
                return this.labelControl_HostName.Text;
            }
            set
            {
                this.labelControl_HostName.Text = value;
            }
        }

        public string HostedBy
        {
            get
            {
                return this.labelControl_HostedBy.Text;
            }
            set
            {
                this.labelControl_HostedBy.Text = value;
            }
        }

        public string ServerLocation
        {
            get
            {
                return this.labelControl_Location.Text;
            }
            set
            {
                this.labelControl_Location.Text = value;
            }
        }

        public string Distance
        {
            get
            {
                return this.labelControl_Distance.Text;
            }
            set
            {
                this.labelControl_Distance.Text = value;
            }
        }

        public string Latency
        {
            get
            {
                return this.labelControl_Latency.Text;
            }
            set
            {
                this.labelControl_Latency.Text = value;
            }
        }

        public string Message
        {
            get
            {
                return this.labelControl_Message.Text;
            }
            set
            {
                this.labelControl_Message.Text = value;
            }
        }

        private SpeedTestState _stsUploadSpeedTestState;
        /// <summary>
        /// The setter refreshes the upload bar on every assignment, even when the value has not
        /// changed.
        /// </summary>
        public SpeedTestState UploadSpeedTestState
        {
            get
            {
                return _stsUploadSpeedTestState;
            }
            set
            {
                _stsUploadSpeedTestState = value;

                UpdateMarqueeState(this.marqueeProgressBarControl_Upload, _stsUploadSpeedTestState);
            }
        }

        private SpeedTestState _stsDownloadSpeedTestState;
        public SpeedTestState DownloadSpeedTestState
        {
            get
            {
                return _stsDownloadSpeedTestState;
            }
            set
            {
                _stsDownloadSpeedTestState = value;

                UpdateMarqueeState(this.marqueeProgressBarControl_Download, _stsDownloadSpeedTestState);
            }
        }

        /// <summary>
        /// Reads the text box as whole megabits per second and converts it back to bits per second.
        /// </summary>
        public long UploadSpeed
        {
            get
            {
                long speed_mbps_up = -1;
                // Text that is not a whole number fails to parse, for example "12.5" or an empty
                // box, and -1 is converted instead.
                if (!long.TryParse(textEdit_Upload.Text, out speed_mbps_up))
                {
                    // TryParse sets the out value to 0 on failure, so -1 has to be assigned again
                    // here.
                    speed_mbps_up = -1;
                }

                return Utils.MegaBitsPerSecondToBitsPerSecond(speed_mbps_up);
            }
            set
            {
                // The displayed text is whatever the megabit conversion prints; the getter reads
                // it back only if that text parses as a whole number.
                this.textEdit_Upload.Text = EvroTia.Utils.BitsPerSecondToMegaBitsPerSecond(value).ToString();
            }
        }

        public long DownloadSpeed
        {
            get
            {
                long speed_mbps_down = -1;
                if (!long.TryParse(textEdit_Download.Text, out speed_mbps_down))
                {
                    speed_mbps_down = -1;
                }

                return  Utils.MegaBitsPerSecondToBitsPerSecond(speed_mbps_down);
            }
            set
            {
                this.textEdit_Download.Text = EvroTia.Utils.BitsPerSecondToMegaBitsPerSecond(value).ToString();
            }
        }

        /// <summary>
        /// Together with EnableCancelButton, this lets the caller lock the dialog's buttons.
        /// </summary>
        public bool EnableOKButton
        {
            get
            {
                return this.simpleButton_OK.Enabled;
            }
            set
            {
                this.simpleButton_OK.Enabled = value;
            }
        }

        public bool EnableCancelButton
        {
            get
            {
                return this.simpleButton_Cancel.Enabled;
            }
            set
            {
                this.simpleButton_Cancel.Enabled = value;
            }
        }

        /// <summary>
        /// Closing is refused whenever Cancel is disabled, including a close started by the OK
        /// button's DialogResult, so Cancel must be enabled before the form can close by any route.
        /// </summary>
        private void BandwidthTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !this.simpleButton_Cancel.Enabled;
        }

        /// <summary>
        /// Puts the window back to Normal whenever a size change finds it maximized, so it keeps
        /// its designed size.
        /// </summary>
        private void BandwidthTest_SizeChanged(object sender, EventArgs e)
        {
            if(WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
        }
    }
}
