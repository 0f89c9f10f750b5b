/*
 * Adapts the SmartAP page to the host's windowed add-in contract. Layout goes to one
 * SmartAPAddInUX control, and lifecycle calls go to one SmartAPAddInBusinessLogic built around
 * that same control. Initialize passes the host and the IPrivoTia object to the UX and then to the
 * business logic. ShowPage or the AddInState setter then start or stop the logic and show or hide
 * the UX, and Close asks the logic to clean up.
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
    #region TorvoTixAddIn.

    public class TorvoTixAddIn : IKillerWindowedAddIn, INavPage
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this control already exists when
        /// the business logic is created around it.
        /// </summary>
        private ISmartAPUX _smartAPAddInUX = new SmartAPAddInUX();
        private bool _bPageShowing;
        private IKillerAddInHost _IKillerAddInHost;
        private ZaldeLio.IPrivoTia _IPrivoTia;
        private SmartAPAddInBusinessLogic _smartAPAddInBusinessLogic;



        internal const string _ID = "SmartApAddIn";
        internal const KillerAddInTypes _AddInType = KillerAddInTypes.Content;

        #region Constructors.
        public TorvoTixAddIn()
        {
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

        /// <summary>
        /// Explicit implementation for INavPage, which expects a System.Drawing.Image rather than
        /// the SvgImage above; both return no image.
        /// </summary>
        System.Drawing.Image INavPage.Image => null;

        public int PreferredWidth
        {
            get { return -1; }
        }

        public string HelpPage
        {
            get { return ""; }
        }

        /// <summary>
        /// Derived from the flag that ShowPage stores, which starts false, so the add-in reports
        /// Minimized until the page is first shown; setting any state other than Maximized hides
        /// the page.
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
        /// Returns a new factory on every read, and each factory creates its own TorvoTixAddIn in
        /// its field initializer.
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

        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;

            if(_smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.Run(bShow);

            //Hide/show the UX.
            if (_smartAPAddInUX != null)
                _smartAPAddInUX.ShowPage(bShow);


            // Only when showing, and only after both Run and the UX's ShowPage have been called,
            // is one tick requested from the business logic.
            if (bShow && _smartAPAddInBusinessLogic != null)
                _smartAPAddInBusinessLogic.InvokeTick();
        }
        #endregion
        #endregion
    }
    #endregion
}
