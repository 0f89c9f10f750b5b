using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using WelvoLor;

namespace WifiCredentialPrompter
{
    public partial class XtraForm1 : DevExpress.XtraEditors.XtraForm
    {
        internal static IWelvoLor SmartConnect = WelvoLorFactory.CreateWelvoLor(ART.Art.Make(null), ART.Art.Make(null), Strobe);

        internal static readonly ulong SECURITY_MASK__WEP_PERSONAL = 0x0000000001;
        internal static readonly ulong SECURITY_MASK__WPA_PERSONAL = 0x0000000002;
        internal static readonly ulong SECURITY_MASK__WPA2_PERSONAL = 0x0000000004;
        internal static readonly ulong SECURITY_MASK__WPA3_PERSONAL = 0x0000000008;
        internal static readonly ulong SECURITY_MASK__WEP_ENTERPRISE = 0x0000000010;
        internal static readonly ulong SECURITY_MASK__WPA_ENTERPRISE = 0x0000000020;
        internal static readonly ulong SECURITY_MASK__WPA2_ENTERPRISE = 0x0000000040;
        internal static readonly ulong SECURITY_MASK__WPA3_ENTERPRISE = 0x0000000080;
        internal static readonly ulong SECURITY_MASK__ALL_ENTERPRISE = 0x00000000f0;

        internal static readonly int MAX_SUPPORTED_INTERFACE_INDEX = 1;

        private int _interfaceIndex = -1;
        private string _ssid = "";
        private string _bssid = "";
        private ulong _securityMask = 0x000000000c;
        private bool _IsEnterpriseSecurity = false;
        private bool _IsWEP = false;

        private string[] securitySchemes = (new string[] {
            "WEP",
            "WPA-Personal",
            "WPA2-Personal",
            "WPA3-Personal"
        });

        private ulong _defaultMask = SECURITY_MASK__WPA2_PERSONAL;
        private int _delayAutoKill = 0;

        private bool _isHighContrast = false;

        private int center_counter = 0;

        public XtraForm1(int interfaceIndex, string ssid, string bssid, ulong securityMask, ulong choiceMask)
        {
            _interfaceIndex = interfaceIndex;
            // Only indices above the supported maximum are clamped. The value indexes
            // SmartConnect.APS.
            if (_interfaceIndex > MAX_SUPPORTED_INTERFACE_INDEX)
                _interfaceIndex = MAX_SUPPORTED_INTERFACE_INDEX;
            _ssid = ssid;  //Account for non-broadcasted SSID case... ssid could be zero-length string, which implies provisioning of an unknown network
            _bssid = bssid;
            // A mask of all ones in the low 32 bits keeps the default 0xc, which offers
            // WPA2-Personal and WPA3-Personal. Any other value, zero included, replaces it.
            if (securityMask != 0x00000000ffffffff)
            {
                _securityMask = securityMask;
            }
            // Any of the bits 0x10..0x80 marks the network as enterprise, which this dialog does
            // not join.
            _IsEnterpriseSecurity = ((_securityMask & SECURITY_MASK__ALL_ENTERPRISE) != 0x00);


            // A choice mask of all ones in the low 32 bits, or zero, means no preferred scheme, so
            // the default stays WPA2-Personal. Otherwise the highest set bit among bits 31..0
            // becomes the default, e.g. choiceMask 0x6 gives _defaultMask 0x4 (WPA2-Personal).
            if (choiceMask != 0x00000000ffffffff && choiceMask != 0x00000000)
            {
                ulong tmpChoice = 0x80000000;
                for (int loop = 31; loop >= 0; loop--)
                {
                    if ((tmpChoice & choiceMask) != 0x00)
                    {
                        _defaultMask = tmpChoice;
                        break;
                    }
                    else
                    {
                        tmpChoice = (tmpChoice >> 1);
                    }
                }
            }

            InitializeComponent();

            _isHighContrast = SystemInformation.HighContrast;
            if (_isHighContrast)
            {
                High_Contrast_Enabled();
            }

            this.labelControl_status.Visible = false;

            this.Activated += new EventHandler(this.Form_Activated);

       
            DevExpress.Utils.Menu.DXPopupMenu secuirityDropDown = new DevExpress.Utils.Menu.DXPopupMenu();
            string defaultComboItem = "";
            // This is the fallback default when no bit is set. Once an entry is added it becomes
            // the last listed entry, and it is used when the preferred scheme is not among the
            // listed ones.
            string commonLastComboItem = securitySchemes[3];
            int tmpMaskCount = ((securitySchemes.Length > 32) ? 32 : securitySchemes.Length);
           
            // Bit i of the mask maps to securitySchemes[i], and only the low four bits are looked
            // at. For example, _securityMask 0x6 lists WPA-Personal and WPA2-Personal in that
            // order.
            ulong tmpBit = 0x00000001;
            for (int loop = 0; loop < tmpMaskCount; loop++)
            {
                if ((tmpBit & _securityMask) != 0x00)  //Bit vector with bit set 
                {
                    secuirityDropDown.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(securitySchemes[loop], OnDropDownItemClick_Security));
                    commonLastComboItem = securitySchemes[loop];
                }
                if ((tmpBit & _defaultMask) != 0x00)
                    defaultComboItem = securitySchemes[loop];
                tmpBit <<= 1;
            }
            // If the default bit lies beyond the four known schemes, the last offered scheme is
            // shown instead.
            if (defaultComboItem == "")
                defaultComboItem = commonLastComboItem;
            dropDownButton_security.DropDownControl = secuirityDropDown;
            dropDownButton_security.Text = defaultComboItem;   

            // Enterprise networks get only an explanatory message and a single OK button.
            // button1_Click then cancels instead of connecting.
            if (_IsEnterpriseSecurity)
            {
               string tmpLangCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
               string tmpDetailString = "";
             
               if (Properties.Resources.EnterpriseSecurityUnsupported.EndsWith(@" "))
                  tmpDetailString += "\n\n";
               else
                  tmpDetailString += "\n\n";

            // Ampersands are doubled so the label shows a literal & instead of treating it as a
            // mnemonic prefix.
            labelControl_networkname.Text = Properties.Resources.EnterpriseSecurityUnsupported + tmpDetailString + _ssid.Replace(@"&",@"&&");
            labelControl_networkname.Size = new System.Drawing.Size(400, 120);
            labelControl_networkname.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_networkname.Location = new System.Drawing.Point(labelControl_networkname.Location.X, labelControl_networkname.Location.Y + 5);

            // The text is right-aligned when it holds any right-to-left character, e.g. a Hebrew
            // or Arabic SSID or translated message.
            if (CheckForR2LChars(labelControl_networkname.Text))
                  labelControl_networkname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            labelControl_networkname.Font = new Font(labelControl_networkname.Font.FontFamily, 10.0f, FontStyle.Bold);

            labelControl_connecttossid.Visible = false;
            labelControl_new_ssid.Visible = false;
            textEdit_new_ssid.Visible = false;
            labelControl_securitykey.Visible = false;
            textEdit_securitykey.Visible = false;

            button1.Text = Properties.Resources.Ok;
            button2.Visible = false;
            checkBox_remember.Visible = false;
            button1.Select();

            }
            else 
            {
                // WEP is refused only when it ended up as the shown default. A WEP entry in the
                // menu alone does not trigger this branch.
                if ("WEP" == dropDownButton_security.Text)
                {
                    _IsWEP = true;

                string tmpDetailString = ""; 

                if (Properties.Resources.WEPUnsupported.EndsWith(@" "))
                   tmpDetailString += "\n\n";
                else
                   tmpDetailString += "\n\n";

                labelControl_networkname.Text = Properties.Resources.WEPUnsupported + tmpDetailString + _ssid.Replace(@"&",@"&&");
                if (CheckForR2LChars(labelControl_networkname.Text))
                  labelControl_networkname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                labelControl_networkname.Font = new Font(labelControl_networkname.Font.FontFamily, 10.0f, FontStyle.Bold);
                labelControl_networkname.Size = new System.Drawing.Size(400, 120);
                labelControl_networkname.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                labelControl_networkname.Location = new System.Drawing.Point(labelControl_networkname.Location.X, labelControl_networkname.Location.Y + 5);

                labelControl_networkname.Font = new Font(labelControl_networkname.Font.FontFamily, 10.0f);

                labelControl_connecttossid.Visible = false;
                labelControl_new_ssid.Visible = false;
                textEdit_new_ssid.Visible = false;
                labelControl_securitykey.Visible = false;
                textEdit_securitykey.Visible = false;

                button1.Text = Properties.Resources.Ok;
                High_Contrast_Enabled();
                button2.Visible = false;
                checkBox_remember.Visible = false;
                button1.Select();
            }
            else
            {
                labelControl_networkname.Text = Properties.Resources.ConnectTo;
                // An empty SSID means a hidden network, so the user must type the SSID and the
                // BSSID is shown in its place.
                if (_ssid.Length == 0)
                {
                    labelControl_new_ssid.Text = Properties.Resources.SSID;
                    labelControl_new_ssid.Visible = true;
                    textEdit_new_ssid.Visible = true;

                    labelControl_connecttossid.Text = _bssid; //General case of nonbroadcasting means we use bssid instead since ssid is unknown!
                }
                else
                {
                    labelControl_connecttossid.Text = _ssid.Replace(@"&",@"&&");
                    labelControl_connecttossid.Font = new Font(labelControl_connecttossid.Font, System.Drawing.FontStyle.Bold);
                    // Without the SSID entry row, the key field and its label move up 15 pixels to
                    // close the gap.
                    textEdit_securitykey.Location = new System.Drawing.Point(textEdit_securitykey.Location.X, textEdit_securitykey.Location.Y - 15);
                    labelControl_securitykey.Location = new System.Drawing.Point(labelControl_securitykey.Location.X, labelControl_securitykey.Location.Y - 15);
                }

                textEdit_securitykey.Properties.PasswordChar = '*';

                // No offered scheme is one this dialog supports. The form is disabled, the shell's
                // network list is opened instead, and the refresh loop exits the process after
                // about 8 one-second ticks.
                if (secuirityDropDown.Items.Count <= 0)   //No supported schemes found
                {
                    this.Enabled = false;
                    labelControl_status.Text = Properties.Resources.UseAvailableNetworks;
                    labelControl_status.Font = new Font(labelControl_status.Font, System.Drawing.FontStyle.Bold);
                    labelControl_status.ForeColor = Color.Red;
                    labelControl_status.Location = new System.Drawing.Point(labelControl_status.Location.X, 100);
                    labelControl_status.Visible = true;

                    labelControl_status.BringToFront();
                    _delayAutoKill = 8;

                    System.Diagnostics.Process.Start(@"explorer.exe", @"ms-availablenetworks:");    //Non Enterprise -> Shell figures out the security
                }

                labelControl_securitykey.Text = Properties.Resources.Passcode;
                checkBox_remember.Text = Properties.Resources.Remember;
                button2.Text = Properties.Resources.Cancel;
                button1.Text = Properties.Resources.Join;
                button1.Select();

                // The refresh thread is needed even in the disabled case, because it performs the
                // delayed exit.
                StartStateRefreshThread();
            }
            }
        }

        private int consecErrorCounter = 0;
        
        #region ImplicitTitleRegion
        /// <summary>
        /// This returns true for code points in the Hebrew, Arabic, Syriac and Thaana blocks, the
        /// right-to-left mark, and Hebrew/Arabic presentation forms.
        /// </summary>
        internal static bool IsBiDiChar(int cp)
        {
            switch (cp)
            {
                case 0x05BE: // HEBREW PUNCTUATION MAQAF

                case 0x05C0: // HEBREW PUNCTUATION PASEQ

                case 0x05C3: // HEBREW PUNCTUATION SOF PASUQ

                    return true;
            }
            // Explicit blocks
            if (0x05D0 <= cp && cp <= 0x05EA)
            {
                return true; // HEBREW LETTERS

            }
            if (0x05F0 <= cp && cp <= 0x05F4)
            {
                return true; // HEBREW LIGATURES AND PUNCTUATION

            }
            switch (cp)
            {
                case 0x061B: // ARABIC SEMICOLON

                case 0x061F: // ARABIC QUESTION MARK

                    return true;
            }
            if (0x0621 <= cp && cp <= 0x063A)
            {
                return true; // ARABIC LETTER HAMZA..ARABIC LETTER GHAIN

            }
            if (0x0640 <= cp && cp <= 0x064A)
            {
                return true;

            }
            if (0x066D <= cp && cp <= 0x066F)
            {
                return true;

            }
            if (0x0671 <= cp && cp <= 0x06D5)
            {
                return true;

            }
            if (cp == 0x06DD)
            {
                return true;

            }
            if (0x06E5 <= cp && cp <= 0x06E6)
            {
                return true;

            }
            if (0x06FA <= cp && cp <= 0x06FE)
            {
                return true;

            }
            // Syriac
            if (0x0700 <= cp && cp <= 0x070D)
            {
                return true;

            }
            if (cp == 0x0710)
            {
                return true;

            }
            if (0x0712 <= cp && cp <= 0x072C)
            {
                return true;

            }
            // Thaana
            if (0x0780 <= cp && cp <= 0x07A5)
            {
                return true;

            }
            switch (cp)
            {
                case 0x07B1:

                case 0x200F: // RIGHT-TO-LEFT MARK

                case 0xFB1D:

                    return true;
            }
            // Presentation forms
            if (0xFB1F <= cp && cp <= 0xFB28)
            {
                return true;

            }
            if (0xFB2A <= cp && cp <= 0xFB36)
            {
                return true;

            }
            if (0xFB38 <= cp && cp <= 0xFB3C)
            {
                return true;

            }
            if (cp == 0xFB3E)
            {
                return true;

            }
            if (0xFB40 <= cp && cp <= 0xFB41)
            {
                return true;

            }
            if (0xFB43 <= cp && cp <= 0xFB44)
            {
                return true;

            }
            if (0xFB46 <= cp && cp <= 0xFBB1)
            {
                return true;

            }
            if (0xFBD3 <= cp && cp <= 0xFD3D)
            {
                return true;

            }
            if (0xFD50 <= cp && cp <= 0xFD8F)
            {
                return true;

            }
            if (0xFD92 <= cp && cp <= 0xFDC7)
            {
                return true;

            }
            if (0xFDF0 <= cp && cp <= 0xFDFC)
            {
                return true;

            }
            // Arabic Presentation Forms-B
            if (0xFE70 <= cp && cp <= 0xFE74)
            {
                return true;

            }
            return 0xFE76 <= cp && cp <= 0xFEFC;

        }

        internal static bool CheckForR2LChars(string s)
        {
            // The index steps by two over surrogate pairs, so characters outside the basic plane
            // are tested as one code point.
            for (int i = 0; i < s.Length; i += Char.IsSurrogatePair(s, i) ? 2 : 1)
            {
                if (IsBiDiChar(char.ConvertToUtf32(s, i)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// This is the callback handed to the factory. It replaces the overlay with one made from x
        /// and always returns null.
        /// </summary>
        internal static string Strobe(string x)
        {
            SmartConnect.UpdateArt = ART.Art.Make(x);
            return null;
        }


        private void FrontFocus()
        {
            if (CanFocus)
                Focus();
            BringToFront();

            // Focus goes to the SSID box for hidden networks, otherwise to the key box.
            if (_ssid.Length == 0) //Adding non-broadcast network case needs SSID 
            {
                textEdit_new_ssid.Select();
                if (textEdit_new_ssid.CanFocus)
                    textEdit_new_ssid.Focus();
            }
            else
            {
                textEdit_securitykey.Select();
                if (textEdit_securitykey.CanFocus)
                    textEdit_securitykey.Focus();
            }

        }

        public void Center()
        {
            // Activated fires every time the form regains focus, so positioning runs only on the
            // first activation to avoid moving the window again.
            if (center_counter > 0) { return; }

            center_counter += 1;
            CenterToScreen();
            // The form keeps its centred X and moves to a third of the centred Y, which places it
            // in the upper part of the screen.
            Location = new Point(Location.X, Location.Y / 3);

            FrontFocus();
           
        }

        private void Form_Activated(object sender, EventArgs e)
        {
           Center();
        }

        /// <summary>
        /// Escape acts like Cancel, which ends the process.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    simpleButton_cancel_Click(null, null);
                    return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private bool _currentDisableMode = false;

        /// <summary>
        /// Repeated calls with the same mode do nothing, so the poll loop can call this on every
        /// tick.
        /// </summary>
        private void DisableControlsForConnectionInProgress(bool disable)
        {
            if (_currentDisableMode == disable) { return; }
            
            if (disable)
            {
                textEdit_securitykey.Enabled = false;
                button1.Enabled = false;
                button2.Enabled = false;
            }
            else
            {
                textEdit_securitykey.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = true;
            }

            _currentDisableMode = disable;
        }
        private void OnDropDownItemClick_Security(object sender, EventArgs e)
        {
            DXMenuItem dxMenuItem = sender as DXMenuItem;
            if (dxMenuItem != null)
            {
                dropDownButton_security.Text = dxMenuItem.Caption;
                return;
            }
        }

        private System.Threading.Thread m_StateRefreshThread = null;
        private bool m_RefreshThreadRun = true;
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, ControlThread = true)]
        private void KillStateRefreshThread()
        {
            // The flag is cleared before the abort so a loop between checks stops at its next
            // test.
            m_RefreshThreadRun = false;
            if (m_StateRefreshThread != null)
            {
                m_StateRefreshThread.Abort();
                m_StateRefreshThread = null;
            }
        }

        private void StartStateRefreshThread()
        {
            try
            {
                m_RefreshThreadRun = true;
                // At most one refresh thread exists. It is a background thread so it cannot keep
                // the process alive.
                if (m_StateRefreshThread == null)
                {
                    m_StateRefreshThread = new System.Threading.Thread(this.RefreshThreadFunc);
                    m_StateRefreshThread.IsBackground = true;
                    m_StateRefreshThread.Start();
                }
            }
            catch (Exception ex) { Console.WriteLine("StartStateRefreshThread(): EXCEPTION " + ex.Message); }
        }

        /// <summary>
        /// Application.Exit is used while a message loop runs. Otherwise the process is ended with
        /// exit code 1.
        /// </summary>
        private void TerminateApplication()
        {
            if (Application.MessageLoop)
                Application.Exit();
            else
                System.Environment.Exit(1);
        }

        private bool _securityKey_was_cleared = false;
        private bool ErrorWasDisplayedAtleastOnce = false;
        private bool _ConnectInProgress = false;
        private DateTime _ConnectInProgressStartTime = DateTime.Now;

        /// <summary>
        /// This loop polls once a second until m_RefreshThreadRun is cleared. Labels are changed
        /// through Invoke because the loop runs off the UI thread.
        /// </summary>
        private void RefreshThreadFunc()
        {
            while (m_RefreshThreadRun)
            {
                System.Diagnostics.Process[] processArray = null;
                // Each tick, this ends the process if another instance with the same process name
                // is running.
                processArray = System.Diagnostics.Process.GetProcessesByName("WifiCredentialPrompter");

                if (processArray.Length > 1)
                {
                    Console.WriteLine("RefreshThreadFunc: Multiple WifiCredentialPrompter instances not allowed, count=" + processArray.Length.ToString());
                    TerminateApplication();
                }

                // _delayAutoKill counts ticks, and reaching zero from a positive value ends the
                // process. Zero means no auto exit.
                if (_delayAutoKill > 0)
                {
                    _delayAutoKill--;
                    if (_delayAutoKill <= 0)
                    {
                        Console.WriteLine("RefreshThreadFunc: _delayAutoKill decremented to zero!");
                        TerminateApplication();
                    }
                }

                if (_ConnectInProgress)   //Skip this monitoring unless a connect was requested
                {
                    string tmpConnectStatus = SmartConnect.APS[_interfaceIndex].CurrentConnectStatus;

                    labelControl_status.Text = Properties.Resources.ConnectStatus + " " + tmpConnectStatus;

                    // The warning needs three "error" polls in a row, about 3 seconds. Any other
                    // status resets the count.
                    if ("error" == tmpConnectStatus)
                    {
                        consecErrorCounter += 1;     //Use  3 consecutive erroneous polls for hysteresis/stability
                        if (consecErrorCounter > 2)
                        {
                            try
                            {
                                if (this != null)
                                {
                                    this.Invoke(
                                                new System.Windows.Forms.MethodInvoker(
                                                    delegate ()
                                                    {
                                                        DisableControlsForConnectionInProgress(false);

                                                        // After the user has typed following a shown error,
                                                        // the warning is not re-shown for the same attempt.
                                                        if (!_securityKey_was_cleared || !ErrorWasDisplayedAtleastOnce)
                                                        {
                                                            pictureBox_error_ok.Visible = true;
                                                            pictureBox_error_ok.BackgroundImage = WifiCredentialPrompter.Properties.Resources.Warning1_triangle;
                                                            labelControl_failure_status.Text = Properties.Resources.PasskeyIsIncorrect;
                                                            labelControl_failure_status.Visible = true;

                                                            ErrorWasDisplayedAtleastOnce = true;
                                                        }
                                                    }
                                                )
                                            );
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("RefreshThreadFunc:[invoking candidate delegate][error] " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        consecErrorCounter = 0;
                    }

                    if ((_bssid.Length > 0) || (_ssid.Length > 0))
                    {
                        string tmpCurrentBSSID = SmartConnect.APS[_interfaceIndex].CurrentNetworkBssid;
                        string tmpCurrentSSID = SmartConnect.APS[_interfaceIndex].CurrentNetworkSsid;
                        string tmpCurrentMLDBSSID = SmartConnect.APS[_interfaceIndex].CurrentNetworkMLDBssid;
                        // Success is a BSSID match when a BSSID was given. Otherwise it is an SSID
                        // match where either no BSSID was given or the current BSSID equals the
                        // MLD BSSID.
                        if (((_bssid.Length > 0 && (tmpCurrentBSSID == _bssid)) || ((tmpCurrentSSID == _ssid) && ((_bssid.Length == 0) || (tmpCurrentBSSID == tmpCurrentMLDBSSID)))))
                        {
                            // This is cleared first so that later ticks stop polling while the
                            // success message is shown.
                            _ConnectInProgress = false;  //No Further Iterations ... Updating Status 

                            try
                            {
                                if (this != null)
                                {
                                    this.Invoke(
                                                new System.Windows.Forms.MethodInvoker(
                                                    delegate ()
                                                    {
                                                        labelControl_status.Text = Properties.Resources.ConnectComplete;
                                                        pictureBox_error_ok.Visible = true;
                                                        pictureBox_error_ok.BackgroundImage = WifiCredentialPrompter.Properties.Resources.green_check;
                                                        labelControl_failure_status.Text = "";
                                                        labelControl_failure_status.Visible = false;
                                                    }
                                                )
                                            );
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("RefreshThreadFunc:[invoking candidate delegate] " + ex.Message);
                            }
                            // The success state stays visible for 2 seconds before the process
                            // exits.
                            Thread.Sleep(2000); //Allow time to view success message

                            Console.WriteLine("RefreshThreadFunc: Done connecting to network " + _ssid + ", terminating...");
                            TerminateApplication();
                        }
                        else if (tmpConnectStatus == "connected" && (tmpCurrentBSSID.Length > 0))        //When Network is unknown (hasn't responded to beacon requests and bssid is known, don't flag user not complete)
                        {
                            // If the adapter reports connected to some BSSID, but not the
                            // requested one, for more than 10 seconds, the key is reported as
                            // incorrect once per attempt.
                            if ((DateTime.Now - _ConnectInProgressStartTime).TotalSeconds > 10.0 && !ErrorWasDisplayedAtleastOnce)
                            {
                                try
                                {
                                    if (this != null)
                                    {
                                        this.Invoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                        delegate ()
                                                        {
                                                            DisableControlsForConnectionInProgress(false);
                                                            pictureBox_error_ok.Visible = true;
                                                            pictureBox_error_ok.BackgroundImage = WifiCredentialPrompter.Properties.Resources.Warning1_triangle;
                                                            labelControl_failure_status.Text = Properties.Resources.PasskeyIsIncorrect;
                                                            labelControl_failure_status.Visible = true;

                                                            ErrorWasDisplayedAtleastOnce = true;
                                                        }
                                                    )
                                                );
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine("RefreshThreadFunc:[invoking candidate delegate][error] " + ex.Message);
                                }

                            }

                        }
                    }
                    else
                    {
                        try
                        {
                            if (this != null)
                            {
                                this.Invoke(
                                            new System.Windows.Forms.MethodInvoker(
                                                delegate ()
                                                {
                                                    labelControl_failure_status.Text = "no ssid/bssid";
                                                    labelControl_failure_status.Visible = true;

                                                }
                                            )

                                        );
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("RefreshThreadFunc:[invalid state - no ssid and no bssid][error] " + ex.Message);
                        }

                    }
                }
                else
                {
                    consecErrorCounter = 0;
                }

                if (m_RefreshThreadRun)
                    System.Threading.Thread.Sleep(1000);
            }

        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The first key press after an error hides the warning, and this happens only once per
            // connect attempt.
            if (!_securityKey_was_cleared && ErrorWasDisplayedAtleastOnce)
            {
                pictureBox_error_ok.Visible = false;
                labelControl_failure_status.Text = "";
                labelControl_failure_status.Visible = false;
                _securityKey_was_cleared = true;
            }

            // Enter while the key box is active submits just like the Join button.
            if ((ActiveControl.Text == textEdit_securitykey.Text) && (keyData == Keys.Return))
            {
                button1.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void simpleButton_connect_Click(object sender, EventArgs e)
        {
            Connect_Click_internal(true);
        }

        internal string ReplaceXMLReserveCharsWithEscapes(string input)
        {
            // The & is replaced first so the entities added afterwards are not escaped a second
            // time.
            return input.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        private void Connect_Click_internal(bool SetConnectionAuto = true)
        {
            string tmpSSID = _ssid;
            // A hidden network needs the typed SSID, and an empty entry makes Join do nothing.
            if (tmpSSID.Length == 0)
            {
                tmpSSID = textEdit_new_ssid.Text;
                if (tmpSSID.Length == 0)
                    return;      //DO Nothing - Bad User Input

            }
            // These flags are reset so every attempt can show its own error once.
            _securityKey_was_cleared = false;
            ErrorWasDisplayedAtleastOnce = false;
            tmpSSID.Replace("%", "%%");

            pictureBox_error_ok.Visible = false;
            labelControl_failure_status.Visible = false;
            labelControl_failure_status.Text = "";

            // The profile's hex element holds the UTF-8 bytes as uppercase hex with no separators,
            // e.g. "ab" gives "6162".
            string tmpSSID_hex = BitConverter.ToString(System.Text.Encoding.UTF8.GetBytes(tmpSSID));
            tmpSSID_hex = tmpSSID_hex.Replace("-", "");
            string strippedSSID = tmpSSID;
            strippedSSID = ReplaceXMLReserveCharsWithEscapes(strippedSSID);
            string nicSSID = tmpSSID;
            nicSSID = ReplaceXMLReserveCharsWithEscapes(nicSSID);

            // Profiles for hidden networks are marked nonBroadcast so Windows probes for the SSID.
            String nonBroadcast = _ssid.Length == 0 ? "<nonBroadcast>true</nonBroadcast>" : "";
            String modeManual = "<connectionMode>manual</connectionMode>";
            string modeAuto = "<connectionMode>auto</connectionMode>";
            // The Join button always passes true, so profiles built here use auto connection mode.
            string modeChoice = SetConnectionAuto ? modeAuto : modeManual;

            string profilememberData = "";
            // The scheme shown on the drop-down picks the profile. An empty key always produces an
            // open, unencrypted profile, whatever scheme is chosen.
            switch (dropDownButton_security.Text)
            {
                case "WEP":
                    if (textEdit_securitykey.Text.Length == 0)
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>open</authentication><encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM></WLANProfile>";
                    else
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>open</authentication><encryption>WEP</encryption><useOneX>false</useOneX></authEncryption><sharedKey><keyType>networkKey</keyType><protected>false</protected><keyMaterial>" + ReplaceXMLReserveCharsWithEscapes(textEdit_securitykey.Text) + @"</keyMaterial></sharedKey></security></MSM></WLANProfile>";
                    break;

                case "WPA-Personal":
                    if (textEdit_securitykey.Text.Length == 0)
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>open</authentication><encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM></WLANProfile>";
                    else
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>WPAPSK</authentication><encryption>TKIP</encryption><useOneX>false</useOneX></authEncryption><sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>" + ReplaceXMLReserveCharsWithEscapes(textEdit_securitykey.Text) + @"</keyMaterial></sharedKey></security></MSM></WLANProfile>";
                    break;

                case "WPA3-Personal":
                    if (textEdit_securitykey.Text.Length == 0)
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>open</authentication><encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM></WLANProfile>";
                    else
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>WPA3SAE</authentication><encryption>AES</encryption><useOneX>false</useOneX></authEncryption><sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>" + ReplaceXMLReserveCharsWithEscapes(textEdit_securitykey.Text) + @"</keyMaterial></sharedKey></security></MSM></WLANProfile>";
                    break;
                // Any unrecognised scheme text falls back to a WPA2-Personal (WPA2PSK/AES)
                // profile.
                case "WPA2-Personal":
                default:
                    if (textEdit_securitykey.Text.Length == 0)
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>open</authentication><encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM></WLANProfile>";
                    else
                        profilememberData = @"<?xml version=""1.0""?><WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1""><name>" + strippedSSID + @"</name><SSIDConfig><SSID><hex>" + tmpSSID_hex + @"</hex><name>" + nicSSID + @"</name></SSID>" + nonBroadcast + @"</SSIDConfig><connectionType>ESS</connectionType>" + modeChoice + @"<MSM><security><authEncryption><authentication>WPA2PSK</authentication><encryption>AES</encryption><useOneX>false</useOneX></authEncryption><sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>" + ReplaceXMLReserveCharsWithEscapes(textEdit_securitykey.Text) + @"</keyMaterial></sharedKey></security></MSM></WLANProfile>";
                    break;

            }


            // The overlay is cleared before the connect request is sent.
            SmartConnect.UpdateArt = ART.Art.Make(null); ;    //clear strobe overlay

            // When this returns false, the controls stay enabled and no polling starts, so the
            // user can retry.
            bool success = SmartConnect.APS[_interfaceIndex].ConnectAP(tmpSSID, _bssid, profilememberData, checkBox_remember.Checked);
            if (success)
            {
                DisableControlsForConnectionInProgress(true);
                Console.WriteLine("simpleButton_connect_Click: successfully requested connect to: " + tmpSSID + ", " + _bssid);

                labelControl_status.Text = Properties.Resources.PleaseWaitForConnection;
                _ConnectInProgress = true;
                // The start time is the base for the 10-second wrong-key timeout in the poll loop.
                _ConnectInProgressStartTime = System.DateTime.Now;
            }
            else
            {
                Console.WriteLine("simpleButton_connect_Click: FAILED to request connect to: " + tmpSSID + ", " + _bssid);
                labelControl_status.Text = Properties.Resources.ServiceCommError;
            }
        }

        private void simpleButton_cancel_Click(object sender, EventArgs e)
        {
            //Drop Backgrounder
            try
            {
                SmartConnect.UpdateArt = ART.Art.Make(null); ;
                // This tells the service the prompt was cancelled before the process exits. A
                // failure is only logged so that exit still happens.
                SmartConnect.APS[_interfaceIndex].WFCP_Cancel = true;
            }
            catch (Exception ex) { Console.WriteLine("simpleButton_cancel_Click(): EXCEPTION " + ex.Message); }

            TerminateApplication();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            //Drop Backgrounder
            try
            {
                SmartConnect.UpdateArt = ART.Art.Make(null); ;
                SmartConnect.APS[_interfaceIndex].WFCP_Cancel = true;
            }
            catch (Exception ex) { Console.WriteLine("simpleButton_cancel_Click(): EXCEPTION " + ex.Message); }

            TerminateApplication();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // In the enterprise and WEP message modes the single button only closes.
            if (_IsEnterpriseSecurity || _IsWEP)
                simpleButton_cancel_Click(null, null);
            else
            {
                try
                {
                    Connect_Click_internal();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("button1_Click(): EXCEPTION " + ex.Message);
                }
            }
        }

        private void button_x_Click(object sender, EventArgs e)
        {
            //Drop Backgrounder
            simpleButton_cancel_Click(null, null);
        }

        private void XtraForm1_Load(object sender, EventArgs e)
        {

        }

        private void Button1_MouseEnter(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button1.BackColor = System.Drawing.SystemColors.Highlight;
                button1.ForeColor = System.Drawing.SystemColors.HighlightText;
            }
        }

        private void Button1_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button1.BackColor = System.Drawing.SystemColors.Window;
                button1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        private void Button2_MouseEnter(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button2.BackColor = System.Drawing.SystemColors.Highlight;
                button2.ForeColor = System.Drawing.SystemColors.HighlightText;
            }
        }

        private void Button2_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button2.BackColor = System.Drawing.SystemColors.Window;
                button2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        private void Button_X_MouseEnter(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button_x.BackColor = System.Drawing.SystemColors.Highlight;
                button_x.Image = WifiCredentialPrompter.Properties.Resources.x_hc_highlight;
            }
        }

        private void Button_X_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                button_x.BackColor = System.Drawing.SystemColors.Window;
                button_x.Image = WifiCredentialPrompter.Properties.Resources.x_hc;
            }
        }

        /// <summary>
        /// This reapplies the colours for any property change, not only HighContrast.
        /// </summary>
        private void SystemParameters_StaticPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            High_Contrast_Enabled();
            if (e.PropertyName == "HighContrast")
            {
                High_Contrast_Enabled();
            }
        }

        private void System_Color_Changed(object sender, EventArgs e)
        {
            High_Contrast_Enabled();
        }

        /// <summary>
        /// High contrast uses system colours so the buttons follow the user's theme. Otherwise the
        /// fixed brand colours are restored.
        /// </summary>
        private void High_Contrast_Enabled()
        {
            if (SystemInformation.HighContrast)
            {
                button1.BackColor = System.Drawing.SystemColors.Window;
                button1.ForeColor = System.Drawing.SystemColors.ControlText;
                button2.BackColor = System.Drawing.SystemColors.Window;
                button2.ForeColor = System.Drawing.SystemColors.ControlText;
                button_x.Image = WifiCredentialPrompter.Properties.Resources.x_hc;
                button_x.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                button1.BackColor = WifiCredentialPrompter.Properties.Resources.IntelBlueColor;
                button1.ForeColor = System.Drawing.Color.White;
                button2.BackColor = System.Drawing.Color.LightGray;
                button2.ForeColor = System.Drawing.Color.Black;
                button_x.Image = WifiCredentialPrompter.Properties.Resources.x;
                button_x.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The service is released before the refresh thread is stopped.
            SmartConnect.Bye(0);
            KillStateRefreshThread();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
