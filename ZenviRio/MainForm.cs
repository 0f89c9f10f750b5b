using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KillerAddIn;
using KillerUtils;
using ObriVik;
using ZaldeLio;

namespace ZenviRio
{
    /// <summary>
    /// The main window: a nav bar with one button per page and the panels that NavBarPages fills with the pages and
    /// add-in pages, the status logo, help, the add-in menu and the tray icon.
    /// </summary>
    public partial class MainForm : XtraForm, INavPageHost, IKillerAddInHost, IMainForm
    {
        /// <summary>
        /// Posted by a second instance of the program to make this window visible.
        /// </summary>
        internal static uint _iMSG_ZenviRio_EnsureWindowVisible;

        private readonly List<XtraPanel> _listPages = new List<XtraPanel>();
        private readonly List<SimpleButton> _listButtons = new List<SimpleButton>();
        private readonly IPrivoTia _IPrivoTia;
        private bool _bSysTrayStart;
        private int _iCurrentPage = -1;
        private Action _actionStatusClick;

        public MainForm(bool bSysTrayStart)
        {
            InitializeComponent();

            _bSysTrayStart = bSysTrayStart;
            Text = Properties.Resources.MainFormTitle;
            pictureBoxLogo.Image = Properties.Resources.NavbarTopLogo;
            notifyIcon.Icon = Icon.FromHandle(Properties.Resources.ZenviRio.GetHicon());
            notifyIcon.Text = Text;
            notifyIcon.Visible = true;
            try
            {
                _iMSG_ZenviRio_EnsureWindowVisible = Win32API.RegisterWindowMessage("ZenviRio_EnsureWindowVisible");
            }
            catch (Exception)
            {
                // Without user32 (not on Windows) no other instance can post the message either.
            }

            // The fixed pages: overview, applications, Wi-Fi, the router and xTend add-in slots, settings.
            CreateExtraTabPages((int)PageNumbers.PAGENUMBER_ADDIN_START);
            string[] astrFixedPageTitles = { "Overview", "Applications", "Wi-Fi", "", "", "Settings" };
            Image[] aFixedPageImages = { Properties.Resources.Overview, Properties.Resources.Apps, Properties.Resources.Wifi, null, null, Properties.Resources.Settings };
            for (int iPage = 0; iPage < astrFixedPageTitles.Length; iPage++)
            {
                SetButtonText(iPage, astrFixedPageTitles[iPage]);
                SetButtonImage(iPage, aFixedPageImages[iPage]);
            }
            ShowButton(3, false);
            ShowButton(4, false);

            ETWController.Initialize();
            _IPrivoTia = NavBarPages.GetIPrivoTia();
            ApplicationModeUtils.Initialize(this, _IPrivoTia);
            NotificationsControlLogic.KillerAddinHost = this;
            BluetoothControlLogic.KillerAddinHost = this;
            ConnectService();

            NavBarPages.InitializePages(this, this);
            NavBarPages.NavBarPage_PreferredWidthChanged += (sender, e) => UpdatePreferredWidth();
            for (int iPage = (int)PageNumbers.PAGENUMBER_ADDIN_START; iPage < _listPages.Count; iPage++)
            {
                INavPage addInPage = NavBarPages.GetNavPageFromAddInIndex(iPage - (int)PageNumbers.PAGENUMBER_ADDIN_START);
                SetButtonText(iPage, addInPage.Title);
                SetButtonImage(iPage, addInPage.Image);
            }

            // The pages' graphs read the traffic history of the longest period they offer, an hour.
            int iPollInterval;
            if (_IPrivoTia.ConfigurationManager.GetPollInterval(out iPollInterval) && iPollInterval > 0)
            {
                TrafficStatistics.Default.PollInterval = iPollInterval;
            }
            TrafficStatistics.Default.Initialize(_IPrivoTia, 3600);
            TrafficStatistics.Default.Start();
            ActivityLog.Default.Start();
            CreateLightEffect(UI_BOOT_STATE.STARTED);
            UpdateStatus();
        }

        #region service and status

        /// <summary>
        /// The light effect checks its own registry switch and the machine's maker. Mono has no WMI, so there
        /// the maker check throws and the light effect stays inert.
        /// </summary>
        private IAlririoLightEffect CreateLightEffect(UI_BOOT_STATE eBootState)
        {
            IAlririoLightEffect lightEffect = new AlririoLightEffect();
            try
            {
                lightEffect.Initialize(_IPrivoTia, eBootState);
            }
            catch (NotImplementedException)
            {
            }
            return lightEffect;
        }

        private void ConnectService()
        {
            if (!_IPrivoTia.Initialize() || !_IPrivoTia.ServiceConnected())
            {
                DialogUtils.ShowMessageBox(null, Properties.Resources.strNoService, new[] { DialogResult.OK });
            }
            else if (_IPrivoTia.ServiceVersionMismatch())
            {
                int iVersionMajor, iVersionMinor;
                _IPrivoTia.GetVersion(out iVersionMajor, out iVersionMinor);
                DialogUtils.ShowMessageBox(null, string.Format(Properties.Resources.strServiceVersionMismatch,
                    iVersionMajor + "." + iVersionMinor, Application.ProductVersion), new[] { DialogResult.OK });
            }
        }

        /// <summary>
        /// The status logo warns, most urgent first, when the driver is stopped, bandwidth control is off or the
        /// connected network has no speed limits; a click does what the warning asks.
        /// </summary>
        private void UpdateStatus()
        {
            Image image = Properties.Resources.NavbarTopLogo_StatusGood;
            string strWarning = "";
            _actionStatusClick = null;
            if (_IPrivoTia.ServiceConnected())
            {
                bool bRunDriver, bBandwidthControlEnabled;
                MibeNo.ServiceState eDriverState;
                bool bBandwidthControlRead = _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out bBandwidthControlEnabled);
                if (bBandwidthControlRead)
                {
                    AlririoLightEffect.PrioritizationEnabled(bBandwidthControlEnabled);
                }
                INetworkInfo networkInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList()?.Find(n => n.Connected);
                if ((_IPrivoTia.ConfigurationManager.GetRunDriver(out bRunDriver) && !bRunDriver) ||
                    (_IPrivoTia.ServiceManager.GetDriverState(out eDriverState) && eDriverState != MibeNo.ServiceState.SERVICESTATE_RUNNING))
                {
                    image = Properties.Resources.NavbarTopLogo_StatusError;
                    strWarning = Properties.Resources.strNavBarTopLogo_WarningText_StartDriver;
                    _actionStatusClick = () => _IPrivoTia.ConfigurationManager.SetRunDriver(true);
                }
                else if (bBandwidthControlRead && !bBandwidthControlEnabled)
                {
                    image = Properties.Resources.NavbarTopLogo_StatusWarning;
                    strWarning = Properties.Resources.strNavBarTopLogo_WarningText_EnableAdvancedStreamDetect;
                    _actionStatusClick = () => _IPrivoTia.ConfigurationManager.SetBandwidthControlEnabled(true);
                }
                else if (networkInfo != null && (networkInfo.BandwidthUp == -1 || networkInfo.BandwidthDown == -1))
                {
                    image = Properties.Resources.NavbarTopLogo_StatusWarning;
                    strWarning = Properties.Resources.strNavBarTopLogo_WarningText_SetSpeedLimits;
                    _actionStatusClick = () => DialogUtils.SetNetworkSettings(_IPrivoTia, this, networkInfo);
                }
            }
            pictureBoxStatus.Image = image;
            labelControlStatus.Text = strWarning;
        }

        private void Status_Click(object sender, EventArgs e)
        {
            if (_actionStatusClick != null)
            {
                _actionStatusClick();
                UpdateStatus();
            }
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        #endregion

        #region navigation

        private void SelectPage(int iPage)
        {
            if (iPage < 0 || iPage >= _listPages.Count || iPage == _iCurrentPage)
            {
                return;
            }
            if (_iCurrentPage >= 0)
            {
                NavBarPages.ShowPage(_iCurrentPage, false);
                _listPages[_iCurrentPage].Visible = false;
            }
            _iCurrentPage = iPage;
            _listPages[iPage].Visible = true;
            NavBarPages.ShowPage(iPage, true);
            UpdatePreferredWidth();
        }

        private void UpdatePreferredWidth()
        {
            int iPreferredWidth = NavBarPages.PreferredWidth(_iCurrentPage);
            if (iPreferredWidth > 0)
            {
                int iMaxWidth = Screen.FromControl(this).WorkingArea.Width;
                Width = Math.Min(iMaxWidth, Math.Max(MinimumSize.Width, panelNav.Width + iPreferredWidth + (Width - ClientSize.Width)));
            }
        }

        private int GetPageOfAddIn(IKillerAddIn addIn)
        {
            return _listPages.IndexOf((addIn as INavPage)?.Parent as XtraPanel);
        }

        private void simpleButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// With Ctrl+Shift held, the logo opens the radial menu of the add-in pages.
        /// </summary>
        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            NavBarPages.ShowAddInMenu(barManager, iItemIndex => SelectPage((int)PageNumbers.PAGENUMBER_ADDIN_START + iItemIndex));
        }

        #endregion

        #region INavPageHost

        public XtraPanel GetPage(PageNumbers PageIndex)
        {
            return (int)PageIndex < _listPages.Count ? _listPages[(int)PageIndex] : null;
        }

        public XtraPanel GetCurrentlyVisiblePage()
        {
            return _iCurrentPage >= 0 ? _listPages[_iCurrentPage] : null;
        }

        public void CreateExtraTabPages(int iNumberPages)
        {
            for (int i = 0; i < iNumberPages; i++)
            {
                int iPage = _listPages.Count;
                XtraPanel panel = new XtraPanel { Dock = DockStyle.Fill, Visible = false };
                panelContent.Controls.Add(panel);
                _listPages.Add(panel);

                SimpleButton button = new SimpleButton { Size = new Size(flowLayoutPanelButtons.Width - 6, 40), TextImageRelation = TextImageRelation.ImageBeforeText };
                button.Click += (sender, e) => SelectPage(iPage);
                flowLayoutPanelButtons.Controls.Add(button);
                _listButtons.Add(button);
            }
        }

        public void ShowButton(int iPageNumber, bool bShow)
        {
            _listButtons[iPageNumber].Visible = bShow;
        }

        public void SetButtonText(int iPageNumber, string strButtonText)
        {
            _listButtons[iPageNumber].Text = strButtonText;
        }

        public void SetButtonImage(int iPageNumber, Image imageButton)
        {
            _listButtons[iPageNumber].Image = imageButton;
        }

        #endregion

        #region IKillerAddInHost

        public Form MainWindow
        {
            get { return this; }
        }

        /// <summary>
        /// The warning page is the notifications dialog; every other number is a nav page.
        /// </summary>
        public void ShowPage(PageNumbers pageNumber)
        {
            if (pageNumber == PageNumbers.ControlCenter_WarningPage)
            {
                using (NotificationsForm notificationsForm = new NotificationsForm(_IPrivoTia, this))
                {
                    notificationsForm.ShowDialog(this);
                }
                UpdateStatus();
            }
            else
            {
                SelectPage((int)pageNumber);
            }
        }

        /// <summary>
        /// Add-ins call this from their own threads, and before their page has a slot; such a call is ignored.
        /// </summary>
        public void ShowButton(IKillerAddIn addIn, bool bShow)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ShowButton(addIn, bShow)));
                return;
            }
            int iPage = GetPageOfAddIn(addIn);
            if (iPage >= 0)
            {
                ShowButton(iPage, bShow);
            }
        }

        public void SetVisible(IKillerAddIn addIn, bool bVisible, bool bActive)
        {
            ShowButton(addIn, bVisible);
            if (bVisible && bActive)
            {
                SelectPage(GetPageOfAddIn(addIn));
            }
        }

        public void ShowHelp()
        {
            NavBarPages.ShowHelp((PageNumbers)_iCurrentPage);
        }

        public void EnsureApplicationVisible()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            BringToFront();
        }

        #endregion

        #region IMainForm

        public void CloseApplication()
        {
            Close();
        }

        /// <summary>
        /// The settings page shows the mode it switched to; the pages read it when shown.
        /// </summary>
        public void SetApplicationMode(string strApplicationMode)
        {
            UpdateStatus();
        }

        #endregion

        #region window

        /// <summary>
        /// The first page is shown, and the status polled, once the window shows: the page's updates then reach its
        /// controls, and a window started in the tray stays idle (Mono ticks no timer before the main window has
        /// loaded, and its message loop spins while one waits).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SelectPage((int)PageNumbers.PAGENUMBER_OVERVIEW);
            timerStatus.Start();
        }

        /// <summary>
        /// Started with -minimized, the window stays hidden in the tray until it is opened.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (_bSysTrayStart)
            {
                _bSysTrayStart = false;
                value = false;
                if (!IsHandleCreated)
                {
                    CreateHandle();
                }
            }
            base.SetVisibleCore(value);
        }

        protected override void WndProc(ref Message m)
        {
            if (_iMSG_ZenviRio_EnsureWindowVisible != 0 && m.Msg == (int)_iMSG_ZenviRio_EnsureWindowVisible)
            {
                EnsureApplicationVisible();
            }
            base.WndProc(ref m);
        }

        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            EnsureApplicationVisible();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            CloseApplication();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            timerStatus.Stop();
            NavBarPages.ShowPage(_iCurrentPage, false);
            NavBarPages.Closing();
            // The light effect's socket calls go on after each await on the caller's context, so they run off this thread.
            Task.Run(() => CreateLightEffect(UI_BOOT_STATE.SHUT_DOWN).Close()).Wait();
            ActivityLog.Default.Stop();
            TrafficStatistics.Default.CleanUp();
            _IPrivoTia.Shutdown();
            notifyIcon.Visible = false;
        }

        #endregion
    }
}
