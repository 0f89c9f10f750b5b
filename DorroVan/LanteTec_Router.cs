/*
 * Looks for a connected network whose IPv4 address answers as a capable router through
 * KillerRouterJsonHelper, shows or hides this page's navigation button to match, and lets the user
 * log on and edit the router's settings. Initialize stores the host and service, subscribes to
 * network-connected events and runs detection. Detection binds a helper to the first capable
 * router, registers local MAC addresses with it, loads any saved credentials, resets
 * authentication and refreshes the display. A successful logon enables the editing controls, and
 * Apply writes the values, then commits and restarts the router. Control updates go through Invoke
 * when needed, so the helpers can be called from any thread.
 */
using DevExpress.XtraEditors;
using KillerAddIn;
using ZaldeLio;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DorroVan
{
    public partial class LanteTec_Router : XtraUserControl, INavPage, IKillerAddIn
    {
        /// <summary>
        /// Set in Initialize and used to show or hide this page's button; it is null until then, so
        /// detection calls it with a null check.
        /// </summary>
        private IKillerAddInHost _IKillerAddInHost;
        /// <summary>
        /// Set in Initialize; the save-credentials toggle handler uses it without a null check, so
        /// Initialize must run before the user can toggle.
        /// </summary>
        private IPrivoTia _IPrivoTia;
        /// <summary>
        /// Holds the last value passed to ShowPage.
        /// </summary>
        protected bool _bPageShowing = false;

        /// <summary>
        /// True only after a successful Logon. It is reset to false on every successful detection
        /// because the new helper has no session. It drives EnableControls and whether the
        /// connected-device count is queried.
        /// </summary>
        private bool m_bAuthenticated = false;

        // Saved off as they are not available outside the context of this object.
        private string _strIPAddressRouter;
        /// <summary>
        /// Display name of the network whose address answered as capable; shown in the router name
        /// label.
        /// </summary>
        private string _strName;

        /// <summary>
        /// Bound to the detected router's address and replaced on each successful detection. It is
        /// null until a router is found, and every handler checks for that, so the buttons do
        /// nothing before detection.
        /// </summary>
        private KillerRouterJsonHelper _killerRouterJsonHelper;

        private const string _strUsernamePostfix = "U";
        private const string _strPasswordPostfix = "P";

        /// <summary>
        /// Configuration attribute that persists the save-credentials toggle between sessions.
        /// </summary>
        private const string _strCfgRouterSaveUserPassword = "Router_SaveUserPass";

        /// <summary>
        /// When true, credentials are stored after a successful logon. Loaded in Initialize and
        /// updated by the toggle.
        /// </summary>
        private bool _bCfgRouterSaveUserPassword = false;

        /// <summary>
        /// Filled into the username box when nothing is saved for the current router.
        /// </summary>
        private const string _strDefaultUserName = "root";

        public KillerAddInTypes AddInType => KillerAddInTypes.Standard;
        /// <summary>
        /// The setter discards assignments, so the name stays fixed.
        /// </summary>
        public string Name { get { return "DorroVan"; } set { } }

        #region Help

        public string HelpPage => "Router";

        // Preprocess help file path depending on which settings are used
        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            // Cuts everything from the first ".html#" and appends "_Router.html", e.g.
            // "help/index.html#net" becomes "help/index_Router.html". Paths without ".html#" come
            // back unchanged.
            int iFirstInstanceOfHtml = strHelpFilePath.IndexOf(".html#");
            if (iFirstInstanceOfHtml != -1)
            {
                strHelpFilePath = strHelpFilePath.Substring(0, iFirstInstanceOfHtml);
                strHelpFilePath = strHelpFilePath + "_" + HelpPage + ".html";
            }

            return strHelpFilePath;
        }

        #endregion // Help

        /// <summary>
        /// Makes sure the saved-credentials collection exists before EnableControls reads its
        /// Count, then starts with editing disabled and the authenticate prompt shown.
        /// </summary>
        public LanteTec_Router()
        {
            InitializeComponent();

            if (Properties.Settings1.Default.UserPassDictionary is null)
            {
                Properties.Settings1.Default.UserPassDictionary = new StringCollection();
            }

            EnableControls(m_bAuthenticated);
            UpdateStatus(Properties.Resources.strAuthenticateToChange);
        }

        // INavPage Member Variables
        public Image Image => Properties.Resources.Router;
        /// <summary>
        /// The preferred width follows the control's minimum width.
        /// </summary>
        public int PreferredWidth => MinimumSize.Width;
        /// <summary>
        /// Explicit interface member that forwards to the control's own Parent.
        /// </summary>
        Control INavPage.Parent
        {
            get { return Parent; }
            set { Parent = value; }
        }
        public string Title => Properties.Resources.strTitle;
        #pragma warning disable CS0067
        public event EventHandler PreferredWidthChanged;
        // Function to Initialize the Page
        public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
        {
            // Throws ArgumentNullException if either argument is null. Otherwise it returns
            // whether a router was found. The event subscription comes before detection so that
            // later connections run detection again.
            bool bInitialized = false;

            if (IkillerAddInHost != null && IprivoTia != null)
            {
                _IKillerAddInHost = IkillerAddInHost;
                _IPrivoTia = IprivoTia;
                IprivoTia.NetworkManager.NetworkInterfaceConnected += IprivoTia_NetworkInterfaceConnected;

                _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(_strCfgRouterSaveUserPassword,
                                                                                      out _bCfgRouterSaveUserPassword);

                bInitialized = CheckForKillerRouterUpdateUX();
            }
            else
            {
                throw new ArgumentNullException();
            }

            return bInitialized;
        }

        private void IprivoTia_NetworkInterfaceConnected(object sender, NetworkInterfaceConnectedEventArgs e)
        {
            // The result is discarded because detection itself tells the host whether to show the
            // button.
            _ = CheckForKillerRouterUpdateUX();
        }

        // Function to set the page as shown or hidden
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;
        }

        // Function to Unload the Page
        public void Close()
        {
        }

        /// <summary>
        /// The clear-credentials button depends on whether any credentials are stored, not on
        /// authentication, so it can be used while logged out.
        /// </summary>
        private void EnableControls(bool bAuthenticated)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    toggleSwitch_KillerSupport.Enabled = bAuthenticated;
                    spinEditDownloadSpeed.Enabled = bAuthenticated;
                    spinEditUploadSpeed.Enabled = bAuthenticated;
                    simpleButton_Apply.Enabled = bAuthenticated;
                    simpleButtonUpdateFirmware.Enabled = bAuthenticated;
                    simpleButtonClearSavedUserPasswords.Enabled = Properties.Settings1.Default.UserPassDictionary.Count > 0;
                }));
            }
            else
            {
                toggleSwitch_KillerSupport.Enabled = bAuthenticated;
                spinEditDownloadSpeed.Enabled = bAuthenticated;
                spinEditUploadSpeed.Enabled = bAuthenticated;
                simpleButton_Apply.Enabled = bAuthenticated;
                simpleButtonUpdateFirmware.Enabled = bAuthenticated;
                simpleButtonClearSavedUserPasswords.Enabled = Properties.Settings1.Default.UserPassDictionary.Count > 0;
            }
        }

        /// <summary>
        /// Marshals to the UI thread when needed, so status can be set from any thread.
        /// </summary>
        private void UpdateStatus(string strMessage)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    labelControl_Status.Text = strMessage;
                }));
            }
            else
            {
                labelControl_Status.Text = strMessage;
            }
        }

        /// <summary>
        /// Round-trips the stored collection through a dictionary and overwrites only the two
        /// entries for the current router, so other routers' entries survive. Any exception is
        /// swallowed, so a failed save does not disturb the logon result.
        /// </summary>
        private void SaveUsernamePassword()
        {
            try
            {
                Dictionary<string, string> userPassDictionary = Properties.Settings1.Default.UserPassDictionary.ToDictionary();
                userPassDictionary[_strIPAddressRouter + _strUsernamePostfix] = EncryptionHelper.Encrypt(textEdit_Username.Text);
                userPassDictionary[_strIPAddressRouter + _strPasswordPostfix] = EncryptionHelper.Encrypt(textEdit_Password.Text);
                Properties.Settings1.Default.UserPassDictionary = userPassDictionary.ToStringCollection();
                Properties.Settings1.Default.Save();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread and returns. With no saved entry, the username falls
        /// back to the default and the password is cleared. If decryption or parsing throws, the
        /// boxes keep whatever they held.
        /// </summary>
        private void LoadUsernamePassword()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(LoadUsernamePassword));
                return;
            }
            try
            {
                Dictionary<string, string> userPassDictionary = Properties.Settings1.Default.UserPassDictionary.ToDictionary();
                if (userPassDictionary.TryGetValue(_strIPAddressRouter + _strUsernamePostfix, out string strUsername))
                {
                    textEdit_Username.Text = EncryptionHelper.Decrypt(strUsername);
                }
                else
                {
                    textEdit_Username.Text = _strDefaultUserName;
                }
                if (userPassDictionary.TryGetValue(_strIPAddressRouter + _strPasswordPostfix, out string strPassword))
                {
                    textEdit_Password.Text = EncryptionHelper.Decrypt(strPassword);
                }
                else
                {
                    textEdit_Password.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also called with null arguments by Apply as a re-logon. The connected-device count is
        /// refreshed either way, and a failed logon resets it to 0. Credentials are saved only on
        /// success and only when the save option is on.
        /// </summary>
        private void simpleButton_Authenticate_Click(object sender, EventArgs e)
        {
            if (_killerRouterJsonHelper != null)
            {
                m_bAuthenticated = _killerRouterJsonHelper.Logon(textEdit_Username.Text, textEdit_Password.Text);
                if (m_bAuthenticated)
                {
                    UpdateStatus(Properties.Resources.strAuthenticateSuccess);
                    if (_bCfgRouterSaveUserPassword)
                    {
                        SaveUsernamePassword();
                    }
                }
                else
                {
                    UpdateStatus(Properties.Resources.strAuthenticateFailure);
                }
                UpdateAuthenticatedUXFromRouter();
                EnableControls(m_bAuthenticated);
            }
        }

        /// <summary>
        /// Upload is passed before download to match SetValues' parameter order. A failed write is
        /// retried once after a fresh logon. Commit runs only after a successful write, and Restart
        /// only after a successful commit. Each stage has its own error message. On success, the
        /// status text is left as it was, for example the message from the re-logon.
        /// </summary>
        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            if (_killerRouterJsonHelper != null)
            {
                bool bSuccess = _killerRouterJsonHelper.SetValues(toggleSwitch_KillerSupport.IsOn,
                                                                    MegaBitsPerSecondToBitsPerSecond(spinEditUploadSpeed.Value),
                                                                    MegaBitsPerSecondToBitsPerSecond(spinEditDownloadSpeed.Value));

                // Could have a timeout, so try again once after authenticating
                if (!bSuccess)
                {
                    simpleButton_Authenticate_Click(null, null);

                    bSuccess = _killerRouterJsonHelper.SetValues(toggleSwitch_KillerSupport.IsOn,
                                                                   MegaBitsPerSecondToBitsPerSecond(spinEditUploadSpeed.Value),
                                                                   MegaBitsPerSecondToBitsPerSecond(spinEditDownloadSpeed.Value));
                }

                if (!bSuccess)
                {
                    UpdateStatus(Properties.Resources.strApplyError);
                    return;
                }

                bSuccess = _killerRouterJsonHelper.Commit();
                if (bSuccess)
                {
                    bSuccess = _killerRouterJsonHelper.Restart();
                }

                if (!bSuccess)
                {
                    UpdateStatus(Properties.Resources.strCommitRestartError);
                }
            }
        }

        /// <summary>
        /// Uses decimal units of 1,000,000, e.g. 25,000,000 bps becomes 25 Mbps.
        /// </summary>
        private static decimal BitsPerSecondToMegaBitsPerSecond(long lBitsPerSecond)
        {
            return (decimal)lBitsPerSecond / 1000000;
        }

        private static long MegaBitsPerSecondToBitsPerSecond(decimal dMegaBitsPerSecond)
        {
            // The cast to long truncates fractional bits, e.g. 0.5 Mbps gives 500,000. The spin
            // editors allow 0.5 to 9999, and 9999 gives 9,999,000,000, which fits in a long.
            return (long)(dMegaBitsPerSecond * 1000000);
        }

        /// <summary>
        /// Probes each connected network's IPv4 address with a temporary helper, and the first
        /// capable one wins. With no match, it returns false with both outputs empty. An exception
        /// from one network is swallowed so the search continues with the next.
        /// </summary>
        private bool AnyKillerRouters(out string strIPAddress, out string strName)
        {
            bool bIsKillerRouter = false;  // Assume the worst

            strIPAddress = "";
            strName = "";

            if (_IPrivoTia is not null)
            {
                List<INetworkInfo> networkinfoList = _IPrivoTia.NetworkManager.GetNetworkInfoList();
                if (networkinfoList is not null)
                {
                    foreach (INetworkInfo networkinfo in networkinfoList)
                    {
                        try
                        {
                            if (networkinfo is not null && networkinfo.Connected)
                            {
                                KillerRouterJsonHelper killerRouterJsonHelper = new KillerRouterJsonHelper(networkinfo.IPV4Address);
                                bIsKillerRouter = killerRouterJsonHelper.IsKillerCapable();
                                if (bIsKillerRouter)
                                {
                                    strIPAddress = networkinfo.IPV4Address;
                                    strName = networkinfo.DisplayName;
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return bIsKillerRouter;
        }

        /// <summary>
        /// Controls change only when GetValues succeeds; on failure or with no helper, the previous
        /// values stay displayed.
        /// </summary>
        private void UpdateUXFromRouter()
        {
            bool bKillerSupport = false;
            long lUploadSpeed = 0;
            long lDownloadSpeed = 0;

            if (_killerRouterJsonHelper != null &&
                _killerRouterJsonHelper.GetValues(out bKillerSupport, out lUploadSpeed, out lDownloadSpeed))
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        toggleSwitch_KillerSupport.IsOn = bKillerSupport;
                        spinEditUploadSpeed.Value = BitsPerSecondToMegaBitsPerSecond(lUploadSpeed);
                        spinEditDownloadSpeed.Value = BitsPerSecondToMegaBitsPerSecond(lDownloadSpeed);
                    }));
                }
                else
                {
                    toggleSwitch_KillerSupport.IsOn = bKillerSupport;
                    spinEditUploadSpeed.Value = BitsPerSecondToMegaBitsPerSecond(lUploadSpeed);
                    spinEditDownloadSpeed.Value = BitsPerSecondToMegaBitsPerSecond(lDownloadSpeed);
                }
            }
        }

        /// <summary>
        /// Shows the router's active DHCP lease count as the number of connected devices. When not
        /// authenticated, or when the query fails, it shows 0, so a stale count is cleared.
        /// </summary>
        private void UpdateAuthenticatedUXFromRouter()
        {
            int iConnectedDevices = 0;

            // Only update connected devices if we are authenticated
            if (m_bAuthenticated)
            {
                if (_killerRouterJsonHelper != null &&
                    _killerRouterJsonHelper.GetNumberDHCPActiveLeases(out int iNumberDHCPActiveLeases))
                {
                    iConnectedDevices = iNumberDHCPActiveLeases;
                }
            }

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    labelControl_ConnectedDevices.Text = iConnectedDevices.ToString();
                }));
            }
            else
            {
                labelControl_ConnectedDevices.Text = iConnectedDevices.ToString();
            }
        }

        /// <summary>
        /// Shows service-side state, the detected network name and the persisted save-credentials
        /// flag, rather than anything read from the router.
        /// </summary>
        private void UpdateUXFromService()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    labelControl_RouterName.Text = _strName;
                    toggleSwitchSaveUsernamePassword.IsOn = _bCfgRouterSaveUserPassword;
                }));
            }
            else
            {
                labelControl_RouterName.Text = _strName;
                toggleSwitchSaveUsernamePassword.IsOn = _bCfgRouterSaveUserPassword;
            }
        }

        // The router expects the MAC address separated by colons.
        // If no colons are detected, insert one between each pair of characters.
        private string EnsureMACAddressFormattedCorrectly(string strMACAddress)
        {
            if (strMACAddress != null &&
                !strMACAddress.Contains(":"))
            {
                string strMACAddressFormatted = "";
                // Takes two characters at a time, e.g. "AABBCCDDEEFF" becomes "AA:BB:CC:DD:EE:FF".
                // A trailing odd character is dropped ("ABC" gives "AB"), an empty string stays
                // empty, and null or colon-separated input is returned as is.
                for (int i = 0; i + 2 <= strMACAddress.Length; i += 2)
                {
                    if (strMACAddressFormatted.Length != 0)
                    {
                        strMACAddressFormatted += ":";
                    }
                    strMACAddressFormatted += strMACAddress.Substring(i, 2);
                }

                strMACAddress = strMACAddressFormatted;
            }

            return strMACAddress;
        }

        private bool CheckForKillerRouterUpdateUX()
        {
            bool bAnyKillerRouters = false;

            // These out locals shadow the fields, so the fields change only when a router is
            // found, and a failed detection keeps the previous router's address and name.
            bAnyKillerRouters = AnyKillerRouters(out string _strIPAddressRouter, out string _strName);
            if (bAnyKillerRouters)
            {
                this._strIPAddressRouter = _strIPAddressRouter;
                this._strName = _strName;

                _killerRouterJsonHelper = new KillerRouterJsonHelper(_strIPAddressRouter);

                // Add the MAC addresses of the interfaces using this router as gateway
                try
                {
                    // Selects interfaces that are up and whose first gateway is the router.
                    // PhysicalAddress.ToString gives hex digits without separators, which is why
                    // each address is reformatted before it is sent.
                    IEnumerable<string> macAddresses =
                        NetworkInterface.GetAllNetworkInterfaces()
                        .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.GetIPProperties() != null && nic.GetIPProperties().GatewayAddresses.Count >= 1 && nic.GetIPProperties().GatewayAddresses[0].Address.ToString() == _strIPAddressRouter)
                        .Select(nic => nic.GetPhysicalAddress().ToString());

                    foreach (string strMacAddress in macAddresses)
                    {
                        string strMacAddressFormatted = EnsureMACAddressFormattedCorrectly(strMacAddress);
                        _killerRouterJsonHelper?.AddMACAddressToRouter(strMacAddressFormatted);
                    }
                }
                catch (Exception)
                {
                }

                // Credentials are loaded after the new address is stored, because the lookup keys
                // use it.
                LoadUsernamePassword();

                // The new helper has no session yet, so editing is locked until the user logs on
                // again.
                m_bAuthenticated = false;
                EnableControls(m_bAuthenticated);
                UpdateStatus(Properties.Resources.strAuthenticateToChange);
                RefreshUXFromRouter();
            }

            // Show this tab only if a Killer router is connected
            _IKillerAddInHost?.ShowButton(this, bAnyKillerRouters);

            return bAnyKillerRouters;
        }

        private void simpleButtonUpdateFirmware_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonLaunchRouterUI_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://" + _strIPAddressRouter);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears stored credentials for every router, not just the current one, and disables this
        /// button because nothing is left to clear.
        /// </summary>
        private void simpleButtonClearSavedUserPasswords_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear text boxes
                if (textEdit_Username.Visible)
                {
                    // The username box is cleared only when it is visible; the password box is
                    // always cleared.
                    textEdit_Username.Text = "";
                }
                textEdit_Password.Text = "";

                // Clear cache
                Properties.Settings1.Default.UserPassDictionary.Clear();
                Properties.Settings1.Default.Save();

                simpleButtonClearSavedUserPasswords.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Persists the choice at once. Turning it off stops future saves but keeps entries already
        /// stored.
        /// </summary>
        private void toggleSwitchSaveUsernamePassword_Toggled(object sender, EventArgs e)
        {
            _bCfgRouterSaveUserPassword = toggleSwitchSaveUsernamePassword.IsOn;
            _IPrivoTia.ConfigurationManager.SetConfigurationAttribute(_strCfgRouterSaveUserPassword, _bCfgRouterSaveUserPassword);
        }

        /// <summary>
        /// Reads the router's settings, then the device count (only when authenticated), then the
        /// service-side name and save flag.
        /// </summary>
        private void RefreshUXFromRouter()
        {
            UpdateUXFromRouter();
            UpdateAuthenticatedUXFromRouter();
            UpdateUXFromService();
        }

        /// <summary>
        /// Re-reads everything without changing authentication state.
        /// </summary>
        private void simpleButton_Refresh_Click(object sender, EventArgs e)
        {
            RefreshUXFromRouter();
        }
    }
}
