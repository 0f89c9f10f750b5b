/*
 * Window that runs one web speed test, can be hidden, and can pass auto-click to the web view. It
 * hands its results to GotResults subscribers and then closes itself. Window_Loaded builds the
 * STWebView and starts the test. Link-speed results are only stored, while speed-test results stop
 * the view's thread, raise the event and close the window.
 */
namespace SpeedtestCustom
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class StandaloneSpeedtest : Window
    {
        
        // Callback for results
        public delegate void ResultsAreIn(object sender,  long bwdown, long bwup, long lsdown);
        public event ResultsAreIn GotResults;

        /// <summary>
        /// Defaults to visible, no auto-click, 650 high and 1200 wide.
        /// </summary>
        public StandaloneSpeedtest() : this(@"http://vendortest.speedtest.example", true, false, 650, 1200)
        {

        }

        public StandaloneSpeedtest(String url, bool showWindow, bool autoClick, double height, double width)
        {
            st_link = url;


            InitializeComponent();

            this.Height = height;
            this.Width = width;
           

            this.Visibility = (showWindow == true) ? Visibility.Visible : Visibility.Hidden;
            _autoClick = autoClick;
        }

        public STWebView st;
        public bool got_bw = false;
        public bool got_ls = false;

        public Int64 bw_up = -1;
        public Int64 bw_down = -1;
        public Int64 ls_up = -1;
        public Int64 ls_down = -1;
        private bool _autoClick;
        private string st_link;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                // Create WebView
                st = new STWebView(st_link, _autoClick);
                // The view is 40 units smaller than the window in each direction, clamped at zero
                // for small windows.
                st.Height = Math.Max(this.Height - 40, 0);
                st.Width = Math.Max(this.Width - 40, 0);
                stwrapper.Children.Add(st);

                // set callbacks for stwebview
                st.STResults += St_STResults;
                st.LSResults += St_LSResults;

                st.SpeedTestRun();
            }
            catch(Exception ex)
            {
                // Setup failures are only logged, and the window then stays open with no test
                // running.
                Console.WriteLine("exception - " + ex.Message);
            }
        }

        private void St_LSResults(object sender, long bwdown, long bwup)
        {
            ls_up = bwup;
            ls_down = bwdown;
            got_ls = true;
        }

        // callback for when webview completes speedtest
        private void St_STResults(object sender, long bwdown, long bwup)
        {
            got_bw = true;
            bw_up = bwup;
            bw_down = bwdown;
            // Marshalled to the view's dispatcher so stopping the thread, raising the event and
            // closing all run on the UI thread.
            st.Dispatcher.Invoke(() => {
                st.StopBackgroundThread();
                // ls_down is passed as it stands, so it is -1 if link-speed results have not
                // arrived yet.
                GotResults?.Invoke(this, bw_down, bw_up, ls_down);
                Close();
                }
            );
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
           
        }

        private void Window_Initialized(object sender, EventArgs e)
        {
           
        }
    }
}
