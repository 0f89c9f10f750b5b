/*
 * Hosts a WebView2 browser on a speed-test page, polls the rendered page every three seconds, and
 * reads the finished download and upload figures out of its HTML. When the control loads, it
 * initializes WebView2 and calls SpeedTestRun, which navigates and starts the polling task;
 * NavigationCompleted marks the page as loaded and starts polling again if it has stopped. Each
 * poll fetches the body markup and can click the start button. Once a finished test shows, the
 * poll parses the number and unit text into scaled values and raises STResults once for that test.
 * The flag fields are shared between the UI thread and the polling task, and StopBackgroundThread
 * ends the loop through cancellationRequested.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Microsoft.Win32;

using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;
using LinkSpeedWrapperLib;
using System.Windows.Threading;
using SpeedtestCustom.Strings;


namespace SpeedtestCustom
{
	public partial class STWebView : UserControl
	{
		/// <summary>
		/// SpeedTestRun and the polling loop navigate to this address; SetURL does not change it.
		/// </summary>
		public Uri uri_speedtest;
        /// <summary>
        /// _got_up and _got_down record that both number and unit text were found for a tile;
        /// _set_up and _set_down record that the text also parsed. All four must be true before a
        /// result is reported, and resetStatusMarkers clears them.
        /// </summary>
        private bool _got_up;
        private bool _got_down;
        private bool _set_up;
        private bool _set_down;
        /// <summary>
        /// Limits STResults to one raise per finished test; it is cleared once the page no longer
        /// shows a finished test.
        /// </summary>
        private bool _sentResults;
        /// <summary>
        /// Stops Source being set twice: whichever of SpeedTestRun or the polling loop navigates
        /// first sets this flag.
        /// </summary>
        private bool _navigated;
		/// <summary>
		/// Set only on NavigationCompleted; polls return early until then, so nothing is read from
		/// a blank view.
		/// </summary>
		private bool _loaded;

        /// <summary>
        /// True while the polling loop runs; StartBackgroundThread checks it so that it does not
        /// start a second loop.
        /// </summary>
        private bool _threadRunning;

        /// <summary>
        /// True only after EnsureCoreWebView2Async has succeeded; SpeedTestRun will not navigate
        /// without it.
        /// </summary>
        private bool _webview2Good;

        /// <summary>
        /// Holds the last parsed figures as scaled by numAndUnitToBits; for example, 94.5 with unit
        /// Mbps stores 94500000.
        /// </summary>
        public long lBandwidthUp;
		public long lBandwidthDown;
		/// <summary>
		/// Set when all four status flags hold; resetStatusMarkers clears it.
		/// </summary>
		public bool bSuccessfulTest;

		/// <summary>
		/// Once set, the auto-click branch is skipped for the rest of the control's life, because
		/// no code clears it.
		/// </summary>
		private bool _clicked_it;
        /// <summary>
        /// The polling loop reads this before each pass, and getCustomSpeedtest reads it at entry;
        /// setting it ends the loop after its current delay.
        /// </summary>
        private bool cancellationRequested;
        /// <summary>
        /// When true, a poll clicks the page's first element of class button while the page is in
        /// its idle state.
        /// </summary>
        private bool _autoClick;

        /// <summary>
        /// STResults passes download then upload; LSResults passes the link speed as both values.
        /// </summary>
        public delegate void ResultsAreIn(object sender, long bwdown, long bwup);
        public event ResultsAreIn STResults;
        public event ResultsAreIn LSResults;

        /// <summary>
        /// Stays -1 until the COM call returns a positive value.
        /// </summary>
        public long lLinkSpeed = -1;
        /// <summary>
        /// Filled from the results footer: the provider name comes from an h3 and ProviderLocStr
        /// from an h4.
        /// </summary>
        public string ProviderStr = "";
        public string ProviderLocStr = "";
        /// <summary>
        /// Chains to the two-argument constructor with a fixed start address and auto-click off.
        /// </summary>
        public STWebView() : this("http://netspeed-portal.example/" , false)
        {
        }

        public STWebView(string urlStr) : this( urlStr, false)
		{

        }

		/// <summary>
		/// new Uri throws if urlStr is not an absolute URI, and that happens before
		/// InitializeComponent, so the XAML never loads in that case.
		/// </summary>
		public STWebView(string urlStr, bool autoClick)
		{
            _autoClick = autoClick;
			uri_speedtest = new Uri(urlStr);
            InitializeComponent();
		}

        /// <summary>
        /// Navigates at once through Source and bypasses both uri_speedtest and _navigated; it
        /// touches the control, so call it on the UI thread.
        /// </summary>
        public void SetURL(string url)
        {
            wv2SpeedTest.Source = new Uri(url);
        }
        


	    /// <summary>
	    /// Queries the COM link-speed wrapper on a pool thread, then raises LSResults through the
	    /// Dispatcher so that handlers run on the UI thread.
	    /// </summary>
	    public void RunLinkSpeed()
	    {
            Task.Run( async () =>
            {

                try
                {
                    var spd = (COMLinkSpeedWrapper)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("E4E636C0-1C1D-4C32-95B0-57C1D9972A69")));
                    int result = 1;

                    // Index 0 matches the non-Wi-Fi case in Windowless.
                    result = spd[0];
                    // A non-positive result leaves lLinkSpeed at its previous value, which is -1
                    // if never set; a result of 866000000 is stored as is and sent as both
                    // arguments.
                    if( result > 0 )
                    {
                        lLinkSpeed = result;
                        result /= 1000000;
                    }

                    Dispatcher.Invoke(() => 
                    {
                        LSResults?.Invoke(this, lLinkSpeed, lLinkSpeed);
                    });

                }
                catch (Exception e)
                {
                    // A failure is only logged; unlike Windowless, no fallback LSResults is
                    // raised.
                    Console.WriteLine("Exception in calling COM function - " + e.Message);
                }

                await Task.Delay(1);
            });
	    }

	    private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			
		}

		/// <summary>
		/// Navigates only when the WebView2 core is ready and the control is loaded. Polling starts
		/// either way, and the loop navigates later if this step did not.
		/// </summary>
		public void SpeedTestRun()
		{

            if (uri_speedtest != null && wv2SpeedTest != null && _webview2Good && wv2SpeedTest.IsLoaded)
            {
                if(!_navigated)
                {
                    // Dispatcher.Invoke lets a caller that is not on the UI thread set Source.
                    Dispatcher.Invoke(() => 
                    {
                        wv2SpeedTest.Source = uri_speedtest;
                    });

                    _navigated = true;
                }
            }

            StartBackgroundThread();
        }

		/// <summary>
		/// A finished test shows as a div whose class contains both "test test" and "finished
		/// test"; a null collection, or one without such a div, gives false.
		/// </summary>
		private bool readyToReadResults(HtmlNodeCollection elems)
        {
            if(elems != null)
            {
                string classAttrib;
                foreach( HtmlAgilityPack.HtmlNode elem in elems )
                {
                    classAttrib = elem.GetAttributeValue("class","");
                    if(classAttrib.Contains("test test") && classAttrib.Contains("finished test"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the per-test flags so that the next finished test is read fresh and reported
        /// again.
        /// </summary>
        private void resetStatusMarkers()
        {
            _got_down = false; 
            _got_up = false; 
            _set_up = false; 
            _set_down = false;

            bSuccessfulTest = false;
            _sentResults = false;
        }

        /// <summary>
        /// The class must equal exactly "test test--init", the page's idle state; any extra class
        /// on that div makes this false.
        /// </summary>
        private bool readyToClick(HtmlNodeCollection elems)
        {
            if (elems == null)
                return false;

            string classAttrib;
            foreach (HtmlAgilityPack.HtmlNode elem in elems)
            {
                classAttrib = elem.GetAttributeValue("class", "");
                if(classAttrib != null)
                {
                    if (classAttrib == "test test--init")
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only true has an effect: it marks the test as started, and that also turns off
        /// auto-click.
        /// </summary>
        private void showTestingText(bool showit)
        {
            if (showit)
            {
                _clicked_it = true;

            }
        }

        /// <summary>
        /// Matches Gbps, then Mbps, then Kbps as case-sensitive substrings; any other unit leaves
        /// the number unscaled with its fraction dropped. For example, 1.2 Gbps gives 1200000000
        /// and 512 Kbps gives 512000.
        /// </summary>
        private long numAndUnitToBits(double num, string unit)
        {
            long result = 0;
            
            if(unit.Contains("Gbps"))
            {
                result = (long)(num * 1000000000);
            }
            else if(unit.Contains("Mbps"))
            {
                result = (long)(num * 1000000);
            }
            else if(unit.Contains("Kbps"))
            {
                result = (long)(num * 1000);
            }
            else{
                result = (long)num;
            }
            
            return result;
        }

        /// <summary>
        /// Tries en-US first and then fr-FR, with only a decimal point allowed. So "94.5" parses
        /// under en-US, and "94,5" parses under fr-FR to 94.5. Signs, spaces and grouping
        /// separators fail both, and result stays 0.
        /// </summary>
        private bool strToDbl(string instr, out double result)
        {
            result = 0;
            double resultTemp;

            NumberStyles style = NumberStyles.AllowDecimalPoint;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");

            if(!double.TryParse(instr, style, culture, out resultTemp))
            {
                culture = CultureInfo.CreateSpecificCulture("fr-FR");
                if(!double.TryParse(instr, style, culture, out resultTemp))
                    return false;
            }

            result = resultTemp;
            return true;
        }

        /// <summary>
        /// Leaves lBandwidthDown and _set_down untouched when the text is missing or will not
        /// parse, so the success check fails on that poll.
        /// </summary>
        private void setDownload( string downStr, string unitStr )
        {
            if( string.IsNullOrEmpty(downStr) || string.IsNullOrEmpty(unitStr) )
            {
                return;
            }

            double resultNum;
            if( !strToDbl( downStr, out resultNum ) )
            {
                return;
            }
            lBandwidthDown = numAndUnitToBits( resultNum , unitStr );
            _set_down = true;
        }

        /// <summary>
        /// Mirrors setDownload for the upload figure.
        /// </summary>
        private void setUpload(string upStr, string unitStr)
        {
            if (string.IsNullOrEmpty(upStr) || string.IsNullOrEmpty(unitStr))
            {
                return;
            }
            double resultNum;
            if (!strToDbl(upStr, out resultNum))
            {
                return;
            }
            
            lBandwidthUp = numAndUnitToBits( resultNum , unitStr );
            _set_up = true;
        }

        private string getHTML()
        {
            string result = null;
            if(wv2SpeedTest != null)
            {
                try
                {
                    mainControl.Dispatcher.Invoke(async () =>
                    {
                        result = await wv2SpeedTest.ExecuteScriptAsync("document.documentElement.outerHTML;");

                        Console.WriteLine("got html -- " + result);
                    });
                }
                catch(Exception e)
                {
                    Console.WriteLine("exception in getCustomSpeedtest - " + e.ToString());
                    return null;
                }
            }
            return result;
        }
        /// <summary>
        /// Runs one polling pass from the background loop, with the WebView as sender. It fetches
        /// the body markup and decides whether to auto-click. When the page shows a finished test,
        /// it reads the provider, the location and both result tiles; otherwise it resets the flags
        /// so a later test is reported anew. Exceptions are logged and end only this pass.
        /// </summary>
        private async void getCustomSpeedtest(object sender, EventArgs e)
        {
            string upNum      = string.Empty;
            string upUnit     = string.Empty;
            string downNum    = string.Empty;
            string downUnit   = string.Empty;
            string classAttrib = string.Empty;

            HtmlDocument doc  = new HtmlDocument();
            string html = null;

            if (cancellationRequested || sender == null)
            {
                return;
            }
            
            // _loaded is set only by NavigationCompleted, so no pass parses anything before the
            // first navigation completes.
            if(!_loaded || cancellationRequested)
                return;

            try
            {
                // The script must run on the UI thread; awaiting the Task that Invoke returns
                // makes sure doc is filled before the queries below.
                await mainControl.Dispatcher.Invoke(async () =>
               {
                   if (wv2SpeedTest == null)
                       return;

                   // ExecuteScriptAsync returns its value JSON-encoded, so the markup arrives
                   // quoted with escaped characters; Regex.Unescape turns sequences such as \" and
                   // \n back into characters before parsing.
                   html = await wv2SpeedTest?.ExecuteScriptAsync("document.body.outerHTML;");

                   if (html == null)
                       return;

                   string unescaped = Regex.Unescape(html);

                   doc.LoadHtml(unescaped);
               });

                // Get Any Div Tags
                HtmlNodeCollection divnodes = doc.DocumentNode.SelectNodes("//div");

                // Get Footer Tag for provider and provider location
                HtmlNode footerNode = doc.DocumentNode.SelectSingleNode("//footer");

                // Decide (if they've clicked on the test) wether to show the Testing... spinner
                if (!_clicked_it)
                {
                    // If the page is not idle, a test has already started, so it is treated as
                    // clicked.
                    if (readyToClick(divnodes))
                    {
                        showTestingText(false);
                    }
                    else
                    {
                        showTestingText(true);
                    }
                }

                // Try auto clicking the start test button
                if(!_clicked_it && _autoClick)
                {
                    // Clicks only from the idle state. The pass always returns here, so results
                    // are not read on this tick; the next poll, three seconds later, sees the
                    // running test.
                    if (readyToClick(divnodes))
                    {
                        string clickString = string.Format("document.getElementsByClassName('button')[0].click();");

                        ((DispatcherObject)wv2SpeedTest)?.Dispatcher.Invoke(() =>
                        {
                            wv2SpeedTest.ExecuteScriptAsync( clickString );
                        });

                        // The script's Task is not awaited; the flag is set at once so that later
                        // polls do not click again.
                        _clicked_it = true;
                    }
                    return;
                }

                // Provider details are read only once the test is finished; the last matching
                // heading wins, because those loops do not break.
                if (footerNode != null && readyToReadResults(divnodes))
                {
                    HtmlNodeCollection childNodes = footerNode.SelectNodes(".//div");

                    // Look for Provider and Provider Location Tags
                    foreach (HtmlAgilityPack.HtmlNode elem in childNodes)
                    {
                        classAttrib = elem.GetAttributeValue("class", "");

                        if (classAttrib.Contains("host-display__connection--sponsor"))
                        {
                            HtmlNodeCollection innerElems = elem.SelectNodes(".//h3");
                            foreach (HtmlAgilityPack.HtmlNode innerElem in innerElems)
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if (classAttrib.Contains("gauge-heading monochrome-primary"))
                                {
                                    ProviderStr = innerElem.InnerText;
                                }
                            }

                            innerElems = elem.SelectNodes(".//h4");
                            foreach (HtmlAgilityPack.HtmlNode innerElem in innerElems)
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if (classAttrib.Contains("gauge-heading monochrome-secondary"))
                                {
                                    ProviderLocStr = innerElem.InnerText;
                                }
                            }
                        }
                    }
                }

                // Each tile is scanned for its first number div and first unit span, and parsing
                // happens only when both texts are non-empty.
                if (divnodes != null && readyToReadResults(divnodes))
                {
                    foreach (HtmlAgilityPack.HtmlNode elem in divnodes)
                    {
                        classAttrib = elem.GetAttributeValue("class", "");

                        if (classAttrib.Contains("result-tile result-tile-download"))
                        {
                            HtmlNodeCollection innerElems = elem.SelectNodes(".//div");
                            foreach (HtmlAgilityPack.HtmlNode innerElem in innerElems)
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if (classAttrib.Contains("number monochrome-primary"))
                                {
                                    downNum = innerElem.InnerText;
                                    break;
                                }
                            }

                            innerElems = elem.SelectNodes(".//span");
                            foreach (HtmlAgilityPack.HtmlNode innerElem in innerElems)
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if (classAttrib.Contains("unit monochrome-secondary"))
                                {
                                    downUnit = innerElem.InnerText;
                                    break;
                                }
                            }

                            if(!string.IsNullOrEmpty(downNum) && !string.IsNullOrEmpty(downUnit))
                            {
                                _got_down = true;
                                setDownload(downNum, downUnit);
                            }
                        }

                        if(classAttrib.Contains("result-tile result-tile-upload") )
                        {
                            HtmlNodeCollection innerElems = elem.SelectNodes(".//div");
                            foreach (HtmlAgilityPack.HtmlNode innerElem in innerElems)
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if(classAttrib.Contains("number monochrome-primary"))
                                {
                                    upNum = innerElem.InnerText;
                                    break;
                                }
                            }
                            innerElems = elem.SelectNodes(".//span");
                            foreach( HtmlAgilityPack.HtmlNode innerElem in innerElems )
                            {
                                classAttrib = innerElem.GetAttributeValue("class", "");
                                if(classAttrib.Contains("unit monochrome-secondary"))
                                {
                                    upUnit = innerElem.InnerText;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(upNum) && !string.IsNullOrEmpty(upUnit))
                            {
                                _got_up = true;
                                setUpload(upNum, upUnit);
                            }
                        }
                        // Stops scanning divs once both tiles have been found.
                        if (_got_down && _got_up)
                            break;
                    }
                }
                else
                {
                    // No finished test is on the page, so clearing the flags here re-arms
                    // STResults for the next run.
                    resetStatusMarkers();
                }

                // For example, tiles showing 94.5 Mbps and 11.2 Mbps give 94500000 and 11200000
                // and raise STResults once; later polls of the same page only set bSuccessfulTest
                // again.
                if (_got_up && _got_down && _set_up && _set_down)
                {
                    bSuccessfulTest = true;

                    if (!_sentResults)
                    {
                        // This runs after an await on a pool thread and is not marshalled to the
                        // UI thread, so handlers that touch controls need their own Dispatcher
                        // call.
                        STResults?.Invoke( this, lBandwidthDown, lBandwidthUp);
                        _sentResults = true;
                    }
                }

            }
            catch(Exception ex)
            {
                Console.WriteLine("Exception during getCustomSpeedtest - " + ex.Message );
            }
        }

        /// <summary>
        /// Clears the stop flag first, so a loop that is still running keeps going instead of
        /// exiting.
        /// </summary>
        private void StartBackgroundThread()
        {
            cancellationRequested = false;

            if (!_threadRunning)
            {
                doWork(wv2SpeedTest);
            }
        }

        /// <summary>
        /// The loop exits at its next check, at most one delay later; the field is set to null, so
        /// later polls and navigations skip the view.
        /// </summary>
        public void StopBackgroundThread()
        {
            cancellationRequested = true;
            if (wv2SpeedTest != null)
            {
                wv2SpeedTest.Stop();
                wv2SpeedTest = null;
            }
        }



        /* Created Task */
        void doWork(object sender)
        {
            // Polls every 3000 ms on a pool thread; getCustomSpeedtest is async void, so no pass
            // is awaited, and the delay starts as soon as the pass reaches its first await.
            _ = Task.Run(async () =>
            {
                _threadRunning = true;

                while (!cancellationRequested)
                {
                    // Navigates here if SpeedTestRun could not, setting Source through the
                    // control's Dispatcher.
                    if (!_navigated && wv2SpeedTest != null)
                    {
                        wv2SpeedTest?.Dispatcher.Invoke(() =>
                        {
                            wv2SpeedTest.Source = uri_speedtest;
                        });

                        _navigated = true;
                    }

                    try
                    {
                        getCustomSpeedtest(sender, null);
                    }
                    catch (System.Exception e )
                    {
                        Console.WriteLine("Error in Background thread -- " + e.ToString());
                        break;
                    }

                    await System.Threading.Tasks.Task.Delay(3000);

                }


                // Cleared on exit so StartBackgroundThread can launch a new loop.
                _threadRunning = false;
            });
        }

        /* Dispose of WebView2 */
        private void Wv2SpeedTest_Unloaded(object sender, RoutedEventArgs e)
        {
            // Setting the field to null after Dispose makes polling passes and other handlers skip
            // the disposed control.
            if (wv2SpeedTest != null)
            {
                wv2SpeedTest.Stop();
                wv2SpeedTest.Dispose();
                wv2SpeedTest = null;
            }
        }

        /* Error State */
        private void ErrorState(string message)
        {
            if (wv2SpeedTest != null)
            {
                wv2SpeedTest.Stop();
                wv2SpeedTest.Dispose();
                wv2SpeedTest = null;
            }

            // Appends, so repeated errors build up in the label, which is then shown.
            lbl_error.Content += " Error occured - Error " + message;
            lbl_error.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns true only when the owner of the current token is not the built-in Administrators
        /// SID. Otherwise it may ask through a Yes/No box and open urlToRedirect, and it returns
        /// false either way.
        /// </summary>
        public static bool CheckIfCompatible(bool showMessageBox, string urlToRedirect)
        {
            var allow = false;

            //If Administrator
            if (System.Security.Principal.WindowsIdentity.GetCurrent().Owner.IsWellKnown(System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid))
            {
                //Redirect to URL
                if (showMessageBox && MessageBoxResult.Yes == MessageBox.Show(SpeedtestCustomDB.AdminWarningText, SpeedtestCustomDB.Warning, MessageBoxButton.YesNo))
                System.Diagnostics.Process.Start(urlToRedirect);
            }
            else allow = true;

            return allow;
        }


        private void Wv2SpeedTest_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Appends a marker to the error label on each navigation without making the label
            // visible.
            lbl_error.Content += "PostNavigation -";
        }

        /// <summary>
        /// Every completed navigation, including a reload, resets the flags and starts polling if
        /// it is not already running.
        /// </summary>
        private void Wv2SpeedTest_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            _loaded = true;
            resetStatusMarkers();
            StartBackgroundThread();
        }

        /// <summary>
        /// Creates the WebView2 core before navigating; on failure the field is set to null so
        /// later code skips it, and no error is shown.
        /// </summary>
        private async void Wv2SpeedTest_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                await wv2SpeedTest.EnsureCoreWebView2Async(null);
                _webview2Good = true;
                SpeedTestRun();
            }
            catch(Exception ex)
            {
                _webview2Good = false;
                wv2SpeedTest = null;
                Console.WriteLine("Got Exception setting up Webview2 " + ex.Message);
            }
        }

        private void Wv2SpeedTest_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // Only logs the JSON form of messages that the page posts.
            Console.WriteLine("Got WebMessageReceived... " + e.WebMessageAsJson );
        }
    }
}
