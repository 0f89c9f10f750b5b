/*
 * Provides the SmartAP dashboard page as a separate windowed add-in. It keeps one
 * SmartAPAddInUX_Dashboard control and one SmartAPAddInBusinessLogic bound to it, so each instance
 * runs its own logic and state and never shares a UX instance with the main page. Unlike
 * TorvoTixAddIn it does not implement INavPage, so it exposes only the SvgImage form of Image, and
 * that form is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using KillerAddIn;
using KillerCommon;
using KillerCommon.Forms;

namespace TorvoTix
{
    #region TorvoTixAddIn_Dashboard.

    /// <summary>
    /// Dashboard variant of the SmartAP page. Its wiring matches TorvoTixAddIn;
    /// only the ID and the UX class it builds differ.
    /// </summary>
    public class TorvoTixAddIn_Dashboard : IKillerWindowedAddIn
    {
        private ISmartAPUX _smartAPAddInUX = new SmartAPAddInUX_Dashboard();
        private bool _bPageShowing;
        private IKillerAddInHost _IKillerAddInHost;
        private ZaldeLio.IPrivoTia _IPrivoTia;
        private SmartAPAddInBusinessLogic _smartAPAddInBusinessLogic;



        internal const string _ID = "SmartApAddIn_Dashboard";
        internal const KillerAddInTypes _AddInType = KillerAddInTypes.Content;

        #region Constructors.
        public TorvoTixAddIn_Dashboard()
        {
            // The business logic receives the dashboard control through the ISmartAPUX interface,
            // so the same logic class drives both pages.
            _smartAPAddInBusinessLogic = new SmartAPAddInBusinessLogic(_smartAPAddInUX);
        }
        #endregion


        #region IKillerAddIn Interface Members.
        #region Properties.
        public Control Parent
        {
            get { return _smartAPAddInUX.Parent; }
            set { _smartAPAddInUX.Parent = value; }
        }

        public DockStyle Dock
        {
            get { return _smartAPAddInUX.Dock; }
            set { _smartAPAddInUX.Dock = value; }
        }

        public string ID
        {
            get { return _ID; }
        }

        public string Name
        {
            get { return _ID; }
        }

        public string Title
        {
	        get { return "SmartAp"; }
        }

        public SvgImage Image 
        {
            get { return null; }
        }

        public int PreferredWidth
        {
            get { return -1; }
        }

        public string HelpPage
        {
            get { return ""; }
        }

        /// <summary>
        /// Reports Minimized until ShowPage(true) runs; any assigned state other than Maximized
        /// hides the page.
        /// </summary>
        public KillerAddInState AddInState
        {
            get
            {
                if (!_bPageShowing)
                {
                    return KillerAddInState.Minimized;
                }

                return KillerAddInState.Maximized;
            }

            set
            {
                ShowPage(value == KillerAddInState.Maximized);
            }
        }

        /// <summary>
        /// Returns a new factory on every read, as in TorvoTixAddIn.
        /// </summary>
        public IKillerAddInFactory Factory
        {
            get
            {
                return new KillerAddInFactory();
            }
        }

        public KillerAddInTypes AddInType
        {
            get
            {
                return _AddInType;
            }
        }
        #endregion


        #region Events.
        public event EventHandler PreferredWidthChanged;
        #endregion
        

        #region Methods.
        public void Close()
        {
            //Tell the business logic class to do some cleanup.
            if(_smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.CleanUp();
        }

        /// <summary>
        /// Stores the host and IPrivoTia, hands them with this add-in to the UX, then initializes
        /// the business logic. It returns true whatever those calls do, and any exception they
        /// throw propagates to the caller.
        /// </summary>
        public bool Initialize(IKillerAddInHost IkillerAddInHost, ZaldeLio.IPrivoTia IprivoTia)
        {
            _IKillerAddInHost = IkillerAddInHost;
            _IPrivoTia = IprivoTia;


            //Set up the business logic class.
            if (_smartAPAddInUX != null)
                _smartAPAddInUX.Initialize(_IKillerAddInHost, this, _IPrivoTia);


            if (_smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.Initialize(_IPrivoTia);


            return true;
        }

        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            return strHelpFilePath;
        }

        /// <summary>
        /// The flag is set first, so AddInState already reflects the new visibility while Run and
        /// the UX react.
        /// </summary>
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;

            if(_smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.Run(bShow);

            //Hide/show the UX.
            if (_smartAPAddInUX != null)
                _smartAPAddInUX.ShowPage(bShow);


            // Hiding never requests a tick; showing requests one after the UX's ShowPage has been
            // called.
            if (bShow && _smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.InvokeTick();
        }
        #endregion
        #endregion
    }
    #endregion
}
