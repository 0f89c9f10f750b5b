/*
 * Modal WPF dialog that hosts a web-based speed test, shows downlink and uplink in text boxes as
 * values divided by a million, lets the user edit them, and returns validated numbers through
 * public fields. SpeedTestWindowSettings carries the colors, position, starting bandwidths and
 * which tests to run. The constructor applies these settings, STWrapper_Loaded creates the
 * STWebView and starts the tests, and St_STResults pushes results into the boxes. The OK and
 * Cancel handlers decide what lBandwidthUp, lBandwidthDown and dialogResult hold when the window
 * closes. Every close with a web view present sends a report and stops the view's background
 * thread.
 */
namespace SpeedtestCustom
{
    using System.Windows;
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Interop;
    using Microsoft.Win32;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Settings bag read by SpeedtestWindow. The field initializers are the defaults used when a
    /// caller changes nothing.
    /// </summary>
    public class SpeedTestWindowSettings
    {

        // Background color of window
        public Color bkground = Color.FromRgb(34, 37, 41);

        // foreground color
        public Color foreground = Colors.White;

        // start location
        public Point startLoc = SpeedtestControl.getCenterLoc();

        // run linkspeed too
        public Boolean runLinkSpeed;
        public String speedtest_url = "http://vendor.speedtest.example/";

        public Boolean runSpeedTest = true;

        /// <summary>
        /// Starting bandwidths are in raw units. 1500000000 displays as 1500.00 after division by
        /// 1,000,000.
        /// </summary>
        public Int64 currentBWup = 1500000000;
        public Int64 currentBWdown = 1500000000;

        // allow edit
        public Boolean allowEdit = true;

    }
    /// <summary>
    /// Interaction logic for SpeedtestWindow.xaml
    /// </summary>
    public partial class SpeedtestWindow : Window
    {
        public STWebView st;

        // Local capture of downlink.
        public Int64 lBandwidthUp;
        public Int64 lBandwidthDown;

        // reporter
        private Reporter reporter = new Reporter();
        // linkspeed
        public Int64 lLinkSpeed = -1;

        /// <summary>
        /// Copied from the web view when results arrive or on OK, or set to true on OK when the
        /// values were entered by hand.
        /// </summary>
        public Boolean bSuccessfulTest;

        /// <summary>
        /// Starts as DialogResult.None and is set only by the OK and Cancel buttons, so closing any
        /// other way makes SpeedTest.Run return false.
        /// </summary>
        public System.Windows.Forms.DialogResult dialogResult;

        SpeedTestWindowSettings _settings;

        public SpeedtestWindow()
        : this(new SpeedTestWindowSettings())
        {
           
        }

        public SpeedtestWindow(SpeedTestWindowSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            // Centers on startLoc using the size loaded by InitializeComponent, before the
            // collapse below can change it.
            setupLocation(_settings.startLoc);

            this.Background = new SolidColorBrush(_settings.bkground);
            this.Foreground = new SolidColorBrush(_settings.foreground);

            // An incompatible view turns the speed test off in the caller's settings object too,
            // because settings and _settings are the same instance.
            if (STWebView.CheckIfCompatible(true, _settings.speedtest_url) == false)
            {
                // Not compatible, so don't start the test
                settings.runSpeedTest = false;
            }

            // are we just running the linkspeed test?
            if (settings.runSpeedTest == false)
            {
                // Hide the ST window
                col_ST.Width = new GridLength(0);
                // Without the speed test, the web column gets zero width and the window shrinks to
                // the input area.
                mainWindow.Width = 500;
                mainWindow.Height = 350;
                STWrapper.Visibility = Visibility.Collapsed;
            }

            // Set edit state. Default is edit.
            txtbox_down.IsReadOnly = settings.allowEdit ? false : true;
            txtbox_up.IsReadOnly = settings.allowEdit ? false : true;
        }

        /// <summary>
        /// Runs once the wrapper has loaded. It fills the boxes with two decimals (1500000000 shows
        /// as 1500.00) and seeds the result fields, so closing without new results returns the
        /// starting values.
        /// </summary>
        private void STWrapper_Loaded(object sender, RoutedEventArgs e)
        {
            // First update from settings.
            double bw = _settings.currentBWdown / 1000000.0;
            txtbox_down.Text = string.Format("{0:F02}", bw);

            bw = _settings.currentBWup / 1000000.0;
            txtbox_up.Text = string.Format("{0:F02}", bw);

            lBandwidthDown = _settings.currentBWdown;
            lBandwidthUp = _settings.currentBWup;

            // A web view is created when either test is wanted. The speed test is started first,
            // then the link speed test runs on the same view.
            if (_settings.runSpeedTest || _settings.runLinkSpeed)
            {
                // Create WebView
                st = new STWebView(_settings.speedtest_url);
                STWrapper.Children.Add(st);

                // set callbacks for stwebview
                st.STResults += St_STResults;
                st.LSResults += St_LSResults;

                if (_settings.runSpeedTest)
                {
                    st.SpeedTestRun();
                }
            }


            // run link speed
            if (_settings.runLinkSpeed && st != null)
            {
                st.RunLinkSpeed();
            }
        }

        private void St_LSResults(object sender, long bwdown, long bwup)
        {
        }

        /// <summary>
        /// Stores the raw results at once, then updates the boxes through the dispatcher so the
        /// change runs on the UI thread even when this handler is raised elsewhere. For example,
        /// 12345678 becomes "12.35".
        /// </summary>
        private void St_STResults(object sender, long bwdown, long bwup)
        {
            double temp;

            bSuccessfulTest = st.bSuccessfulTest;
            lBandwidthUp = bwup;
            lBandwidthDown = bwdown;

            txtbox_down.Dispatcher.Invoke(() =>
            {
                // Convert to speed string here 
                temp = lBandwidthDown / 1000000.0;
                txtbox_down.Text = string.Format("{0:0.00}", temp);

                // Convert to speed string here 
                temp = lBandwidthUp / 1000000.0;
                txtbox_up.Text = string.Format("{0:0.00}", temp);
            });
        }

        private void setupLocation(Point startLoc)
        {
            // center the window on the start location
            this.Left = startLoc.X - (this.Width / 2);
            this.Top = startLoc.Y - (this.Height / 2);
        }



        /// <summary>
        /// Runs on every close, including OK and Cancel, so a report is sent whenever a web view
        /// was created, whatever the outcome.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Report results and stop background thread
            if (st != null)
            {
                reporter.sendReport(st);
                st.StopBackgroundThread();
            }

        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Left button down? Start drag
            if (e.ChangedButton == MouseButton.Left)
            {
                // Dragging with the left button anywhere on the window moves it.
                GetWindow(this).DragMove();
            }
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Check alt key
            if ((e.Key == Key.LeftAlt || e.Key == Key.RightAlt) &&
                 // Check F4 key
                 (e.SystemKey == Key.F4))
            {
                Close();
            }
        }

        /// <summary>
        /// Cancel restores the starting bandwidths so Run's ref values stay unchanged, then closes.
        /// Window_Closing still sends a report.
        /// </summary>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            if (st != null)
            {
                // Stop background thread
                st.StopBackgroundThread();
            }

            // undo any changes to bandwidth during speedtest
            lBandwidthDown = _settings.currentBWdown;
            lBandwidthUp = _settings.currentBWup;

            // set dialog retun state
            dialogResult = System.Windows.Forms.DialogResult.Cancel;

            Close();
        }

        /// <summary>
        /// Parses text as a non-negative decimal and scales it by 1,000,000. Only a decimal point
        /// is allowed: no sign, thousands separator or surrounding spaces. en-US is tried first and
        /// fr-FR second, so "12.5" and "12,5" both give 12500000. The cast truncates, and the
        /// scaled value must lie within lowestBWAllowed to highestBWAllowed inclusive. On any
        /// failure it returns false with result 0.
        /// </summary>
        private Boolean getSanitizedInput(String input, out Int64 result)
        {
            Boolean retValue = false;

            Double dblValue;
            Int64 lScaled;

            result = 0;
          
            NumberStyles styles = NumberStyles.AllowDecimalPoint;

            // clean up input
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
            if (Double.TryParse(input, styles, culture, out dblValue) == false)
            {
                culture = CultureInfo.CreateSpecificCulture("fr-FR");
                // check invalid results
                if (Double.TryParse(input, styles, culture, out dblValue) == false)
                {
                    return (false);
                }
            }

            // scale the results

            lScaled = (Int64)(dblValue * 1000000);

            // check limits
            if (lScaled < Properties.Settings.Default.lowestBWAllowed || lScaled > Properties.Settings.Default.highestBWAllowed)
            {
                return(false);
            }

            result = lScaled;
            retValue = true;

            return (retValue);
        }

        /// <summary>
        /// Validates both boxes independently so each error label is updated in the same click. An
        /// invalid box falls back to its starting value, and the dialog stays open with focus on
        /// the downlink box.
        /// </summary>
        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            Int64 sanitized_value;

            Boolean bCaughtBadInput = false;

            if (getSanitizedInput(txtbox_down.Text, out sanitized_value))
            {
                // positive input will be used
                lBandwidthDown = sanitized_value;
                lbl_ErrorDown.Visibility = Visibility.Hidden;
            }
            else
            {
                lBandwidthDown = _settings.currentBWdown;
                lbl_ErrorDown.Visibility = Visibility.Visible;
                bCaughtBadInput = true;
            }


            if (getSanitizedInput(txtbox_up.Text, out sanitized_value))
            {
                // positive input will be used
                lBandwidthUp = sanitized_value;
                lbl_ErrorUp.Visibility = Visibility.Hidden;
            }
            else
            {
                lbl_ErrorUp.Visibility = Visibility.Visible;
                lBandwidthUp = _settings.currentBWup;
                bCaughtBadInput = true;
            }

            if (bCaughtBadInput)
            {
                // Stop here. Inform the user...
                txtbox_down.Focus();
            }
            else
            {
                if (st != null)
                {
                    // get linkspeed if it was run
                    if (st.lLinkSpeed != -1)
                    {
                        // Copied only when the view measured a link speed. A value of -1 means it
                        // did not, and lLinkSpeed then keeps its -1 default.
                        lLinkSpeed = st.lLinkSpeed;
                    }

                    bSuccessfulTest = st.bSuccessfulTest;
                }
                else
                {
                    bSuccessfulTest = true; // manual entry
                }

                // Set before Close so that SpeedTest.Run, waiting in ShowDialog, sees OK and
                // copies the results.
                dialogResult = System.Windows.Forms.DialogResult.OK;
                
                Close();
            }
        }
    }
}
