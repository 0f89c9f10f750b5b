/*
 * Hosts the embedded speed-test component wvSpeedTestControl, shows its download, upload and
 * link-speed results as formatted labels, and lets the user apply or cancel them. The constructor
 * shows a splash on its own thread, builds the XAML, applies the text colour, optionally starts a
 * link-speed run, and then subscribes to the component's result events. A URL given before the
 * component has loaded is kept in _uri_speedtest and handed over in the Loaded handler. Apply
 * raises SBSpeedtestApply with the last recorded values and closes the host window; Cancel and
 * Alt+F4 stop the component's background thread, set bSuccessfulTest to false and close the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Web.WebView2.Core;

namespace SpeedtestCustom {
    /// <summary>
    /// Interaction logic for speedtestcustom.xaml
    /// </summary>
    public partial class SpeedtestControl : UserControl {
        /// <summary>
        /// Subscribers receive the raw lBandwidthDown and lBandwidthUp values as recorded from
        /// STResults, not the formatted label figures.
        /// </summary>
        public delegate void SBSpeedtestApplyHandler(object sender, long bwdown, long bwup);

        public event SBSpeedtestApplyHandler SBSpeedtestApply;
        /// <summary>
        /// Passed to every splash screen as its size; showSplash passes height before width.
        /// </summary>
        public static double controlWidth = 1036, controlHeight = 660;

        /// <summary>
        /// Holds a URL given to setURL before wvSpeedTestControl has loaded; stControl_Loaded reads
        /// it.
        /// </summary>
        private Uri _uri_speedtest;

        /// <summary>
        /// These two stay 0 until STResults reports, so Apply before any result passes zeros.
        /// </summary>
        public long lBandwidthUp = 0;
        public long lBandwidthDown = 0;
        public long lLinkSpeed = -1;
        public bool bSuccessfulTest = false;

        private System.Windows.Media.Color _bgColor;
        private System.Windows.Point _center;

        public string ProviderStr = "", ProviderLocStr = "";

        /// <summary>
        /// Main constructor that has default center control, black background color, white text, without link-speed running.
        /// </summary>
        public SpeedtestControl()
            : this(SpeedtestControl.getCenterLoc(), Colors.Black, Colors.White, false) {
        }

        /// <summary>
        /// Second constructor that allows a specific center, background and foreground colors, but without running Link-Speed.
        /// </summary>
        /// <param name="centerLoc"></param>
        /// <param name="background"></param>
        /// <param name="foreground"></param>
        public SpeedtestControl(System.Windows.Point centerLoc, Color background, Color foreground)
            : this(centerLoc, background, foreground, false) {
        }

        /// <summary>
        /// Main constructor that takes center, background, and foreground colors, but also the optional boolean to run Link-Speed.
        /// </summary>
        /// <param name="centerLoc"></param>
        /// <param name="background"></param>
        /// <param name="foreground"></param>
        /// <param name="runLinkSpeed"></param>
        public SpeedtestControl(System.Windows.Point centerLoc, Color background, Color foreground, bool runLinkSpeed) {
            // _bgColor must be set before showSplash, because the splash thread reads it.
            this._bgColor = background;
            this._center = centerLoc;

            // Started before InitializeComponent so the splash can appear while the control is
            // still being built; it stays open for 2500 ms.
            showSplash(this._center, 2500);

            // Creates the named elements used by setForecolor and by the wvSpeedTestControl calls
            // below.
            InitializeComponent();

            setForecolor(foreground);

            if (runLinkSpeed) {
                this.showLinkSpeed(true);
                // Link speed is started before the result handlers are subscribed below.
                wvSpeedTestControl.RunLinkSpeed();
            }

            wvSpeedTestControl.STResults  += WvSpeedTestControl_STResults;
            wvSpeedTestControl.LSResults  += WvSpeedTestControl_LSResults;
        }

        /// <summary>
        /// Only the down value is shown; bwup is not used here.
        /// </summary>
        private void WvSpeedTestControl_LSResults(object sender, long bwdown, long bwup) {
            double fDown = 0;
            string unitStr;

            formatSpeed(bwdown, out fDown, out unitStr);

            // Updates the label directly, without the Dispatcher.Invoke used in the speed-test
            // handler.
            lblLinkspeed.Content = fDown + " " + unitStr;
        }

        /// <summary>
        /// When the html/wv component gets speedtest results back, record them locally and
        /// update the formatted GUI components.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="bwdown"></param>
        /// <param name="bwup"></param>
        private void WvSpeedTestControl_STResults(object sender, long bwdown, long bwup) {
            // Stores the raw values first, so Apply sends unformatted numbers while the labels
            // show rounded ones.
            double fDown = 0, fUp = 0;
            string unitDwnStr, unitUpStr;

            this.lBandwidthDown = bwdown;
            this.lBandwidthUp = bwup;

            formatSpeed(this.lBandwidthDown, out fDown, out unitDwnStr);

            // Dispatcher.Invoke runs the update on the thread that owns the label and blocks until
            // it completes.
            lbl_SpeedDown.Dispatcher.Invoke(() => {
                lbl_SpeedDown.Content = fDown + " " + unitDwnStr;
                lbl_SpeedDown.Visibility = Visibility.Visible;

                Console.WriteLine("Down content - " + lbl_SpeedDown.Content);
            });

            formatSpeed(this.lBandwidthUp, out fUp, out unitUpStr);

            lbl_SpeedDown.Dispatcher.Invoke(() => {
                lbl_SpeedUp.Content = fUp + " " + unitUpStr;
                lbl_SpeedUp.Visibility = Visibility.Visible;

                Console.WriteLine("Up content - " + lbl_SpeedUp.Content);
            });

            // Enabling the button fires btnApplyLimits_IsEnabledChanged, which raises its opacity
            // to 1.0.
            btnApplyLimits.Dispatcher.Invoke(() => {
                btnApplyLimits.IsEnabled = true;
            });
        }

        /// <summary>
        /// Centre of the work area, which leaves out the taskbar; for a 1920 by 1040 area at left 0
        /// and top 0 this returns (960, 520), and the Left and Top offsets carry it onto a monitor
        /// that does not start at zero.
        /// </summary>
        public static Point getCenterLoc() {
            Rect scrWorkingSize = System.Windows.SystemParameters.WorkArea;

            double top = scrWorkingSize.Height / 2 + scrWorkingSize.Top;
            double left = scrWorkingSize.Width / 2 + scrWorkingSize.Left;

            return new Point(left, top);
        }

        /// <summary>
        /// The splash is a WPF window, so it runs on a new thread marked STA; that thread sleeps
        /// for the given milliseconds and then closes it, independent of the caller's thread.
        /// </summary>
        private void showSplash(System.Windows.Point centerLoc, int sleep) {
            // Probably not a good practice, but I want this to show up quickly...
            System.Threading.Thread t = new System.Threading.Thread(() => {
                SplashScreen waitScreen = new SplashScreen(centerLoc, this._bgColor, SpeedtestControl.controlHeight, SpeedtestControl.controlWidth);

                waitScreen.Show();
                System.Threading.Thread.Sleep(sleep);
                waitScreen.Close();
            });

            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Interface allowing caller to set the URI to point the embedded browser at.
        /// </summary>
        /// <param name="url"></param>
        public void setURL(string url) {
            // A null URL is ignored and leaves any stored URL unchanged.
            if (url != null) {
                // Once loaded, the URL goes straight to the component; otherwise it is stored for
                // stControl_Loaded to apply.
                if (wvSpeedTestControl.IsLoaded) {
                    this.Dispatcher.Invoke(() => {
                        wvSpeedTestControl.SetURL(url);
                    });
                }
                else {
                    this._uri_speedtest = new Uri(url, UriKind.RelativeOrAbsolute);
                }
            }
        }

        public void showInfoLabels(bool toShow) {
            // Hidden rather than Collapsed, so the labels keep their layout space when not shown.
            lbl_ipv4.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lbl_ipv4Lbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            lbl_ipv6.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lbl_ipv6Lbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            lbl_MAC.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lbl_MACLbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            lbl_NetName.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lbl_NetNameLbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            lbl_Desc.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lbl_DescLbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            label.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        public void showLinkSpeed(bool toShow) {
            // Used by the constructor when link speed is requested; Hidden keeps the layout space
            // as above.
            lblLinkspeed.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            lblLinkspeedLbl.Visibility = toShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Updates the captions to the new color.
        /// </summary>
        /// <param name="newcolor"></param>
        public void setForecolor(System.Windows.Media.Color newcolor) {
            // One brush is shared by all captions and both buttons.
            SolidColorBrush b = new SolidColorBrush(newcolor);

            lbl_ipv4.Foreground = b;
            lbl_ipv4Lbl.Foreground = b;
            lbl_ipv6.Foreground = b;
            lbl_ipv6Lbl.Foreground = b;
            lbl_MAC.Foreground = b;
            lbl_MACLbl.Foreground = b;
            lbl_NetName.Foreground = b;
            lbl_NetNameLbl.Foreground = b;
            lbl_Desc.Foreground = b;
            lbl_DescLbl.Foreground = b;
            label.Foreground = b;
            lbl_SpeedDown.Foreground = b;
            lbl_SpeedDownLbl.Foreground = b;
            lbl_SpeedUp.Foreground = b;
            lbl_SpeedUpLbl.Foreground = b;

            this.btnApplyLimits.Foreground = b;
            this.btnCancel.Foreground = b;
            this.btnApplyLimits.BorderBrush = b;
            this.btnCancel.BorderBrush = b;
        }

        /// <summary>
        /// Small helper to format the return speed amounts into i.e. Mb, Gb, etc.
        /// </summary>
        /// <param name="bits"></param>
        /// <param name="num"></param>
        /// <param name="unit"></param>
        private void formatSpeed(long bits, out double num, out string unit) {
            // The division is on long values, so it truncates before the result becomes a double:
            // 2,500,000,000 gives 2 Gbps.
            num = bits / 1000000000;
            // The test is strictly greater than 1, so exactly one unit falls through:
            // 1,500,000,000 truncates to 1 and is shown as 1500 Mbps, and 1,000,000 is shown as
            // 1000 Kbps.
            if (num > 1) {
                unit = "Gbps";
                return;
            }
            num = bits / 1000000;
            if (num > 1) {
                unit = "Mbps";
                return;
            }
            num = bits / 1000;
            if (num > 1) {
                unit = "Kbps";
                return;
            }
            // Values of 1000 or below stay in bps unchanged.
            num = bits;
            unit = "bps";
        }

        /// <summary>
        /// Helper function to toggle the "Testing..." text labels visibility.
        /// </summary>
        private void showTestingText(bool showit) {
            // Dispatched so it can be called from a thread that does not own the labels.
            this.Dispatcher.Invoke(() => {
                this.lbl_SpeedDown.Visibility = showit ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                this.lbl_SpeedUp.Visibility = showit ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            });
        }

        /// <summary>
        /// Asks the embedded component to stop the background thread that's doing all the heavy lifting, returning speed results,
        /// and getting net info.
        /// </summary>
        public void StopBackgroundThread() {
            wvSpeedTestControl.StopBackgroundThread();
        }

        /// <summary>
        /// Allows the caller to update ALL the strs for ipv4, ipv6, mac, desc, and name.
        /// </summary>
        /// <param name="ipv4"></param>
        /// <param name="ipv6"></param>
        /// <param name="mac"></param>
        /// <param name="desc"></param>
        /// <param name="name"></param>
        public void UpdateNetworkInfoStrs(string ipv4, string ipv6, string mac, string desc, string name) {
            // A null argument leaves its label unchanged, so callers can update any subset of the
            // fields.
            this.Dispatcher.Invoke(() => {
                if (ipv4 != null) {
                    this.lbl_ipv4.Content = ipv4;
                }
                if (ipv6 != null) {
                    this.lbl_ipv6.Content = ipv6;
                }
                if (mac != null) {
                    this.lbl_MAC.Content = mac;
                }
                if (desc != null) {
                    this.lbl_Desc.Content = desc;
                }
                if (name != null) {
                    this.lbl_NetName.Content = name;
                }
            });
        }

        // GUI Event Handlers below...

        private void btnApplyLimits_Click(object sender, RoutedEventArgs e) {
            // Skipped when nobody subscribed; the event is raised before the window closes so
            // handlers run while the control still exists.
            if (this.SBSpeedtestApply != null) {
                this.SBSpeedtestApply(this, this.lBandwidthDown, this.lBandwidthUp);
            }

            // The window closes right after the shorter splash starts on its own thread.
            showSplash(this._center, 1500);
            Window.GetWindow(this).Close();
        }

        private void btnApplyLimits_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Dims the button while it is disabled and restores full opacity when it is enabled.
            if (this.btnApplyLimits.IsEnabled == false) {
                this.btnApplyLimits.Opacity = 0.5;
            }
            else {
                this.btnApplyLimits.Opacity = 1.0;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            // Stops the component's background work before closing, which the Apply path does not
            // do.
            wvSpeedTestControl.StopBackgroundThread();
            this.bSuccessfulTest = false;

            showSplash(this._center, 1500);
            Window.GetWindow(this).Close();
        }

        private void stControl_Loaded(object sender, RoutedEventArgs e) {
            // Applies a URL stored by setURL before the component had loaded.
            if (this._uri_speedtest != null) {
                this.Dispatcher.Invoke(() => {
                    wvSpeedTestControl.SetURL(this._uri_speedtest.ToString());
                });
            }
        }

        private void stControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Alt+F4 arrives as Key.System with the real key in SystemKey; it follows the same
            // path as Cancel.
            if (e.Key == Key.System) {
                if (e.SystemKey == Key.F4) {
                    wvSpeedTestControl.StopBackgroundThread();
                    this.bSuccessfulTest = false;

                    showSplash(this._center, 1500);
                    Window.GetWindow(this).Close();
                }
            }
        }
    }
}
