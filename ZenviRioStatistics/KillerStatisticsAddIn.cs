/*
 * Builds the statistics add-in the host loads, wiring one UI control, one data-source helper and
 * one business-logic object together in the constructor. The business logic receives the UI and
 * the helper and hands the helper to the UI, so the UI can read from it later. The host then calls
 * Initialize to pass its host and IPrivoTia references on to the UI and the logic. Showing or
 * hiding goes through ShowPage, either directly or by setting AddInState: it records the flag,
 * refreshes the helper through the logic, then forwards the flag to the UI. Close ends the cycle
 * by asking the logic to clean up.
 */
using KillerAddIn;
using ZaldeLio;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace ZenviRio_Statistics {
    public class KillerStatisticsAddIn : IKillerWindowedAddIn, INavPage {
        internal const string _ID = "Statistics";

        #region Variables
        /// <summary>
        /// Localized page-tab name read from the UI control's resources and returned as ID, while
        /// Name returns the fixed _ID constant.
        /// </summary>
        private string _IDFromResx = "";
        private bool _bPageShowing = false;
        private IKillerAddInHost _IKillerAddInHost = null;
        private IPrivoTia _IPrivoTia = null;

        private KillerStatisticsAddInBusinessLogic _KillerStatisticsAddInBusinessLogic = null;
        private KillerStatisticsAddIn_UX _KillerStatisticsAddIn_UX = null;
        private KillerStatisticsAddIn_DataSourceHelper _KillerStatisticsAddIn_CollectionHelper = null;
        #endregion Variables

        public KillerStatisticsAddIn() {
            // The resource manager is keyed on the UI type, so "pageTabName" is looked up in the
            // UI control's resource set, not this class's.
            ComponentResourceManager resources = new ComponentResourceManager( typeof( KillerStatisticsAddIn_UX ) );

            _IDFromResx = resources.GetString( "pageTabName" );

            _KillerStatisticsAddIn_UX = new KillerStatisticsAddIn_UX();

            _KillerStatisticsAddIn_CollectionHelper = new KillerStatisticsAddIn_DataSourceHelper();

            // Must come after the UI and helper are created, because the business-logic
            // constructor immediately gives the helper to the UI.
            _KillerStatisticsAddInBusinessLogic = new KillerStatisticsAddInBusinessLogic( _KillerStatisticsAddIn_UX, _KillerStatisticsAddIn_CollectionHelper );
        }

        public string ID { get { return _IDFromResx; } }

        public string Title => "Killer Statistics";

        public SvgImage Image => null;

        System.Drawing.Image INavPage.Image => null;

        public string Name => _ID;

        public int PreferredWidth => -1;

        public string HelpPage { get { return ""; } }

        public KillerAddInState AddInState {
            get {
                // Reports Expanded only when the last ShowPage call passed true; before any call
                // it reports Collapsed.
                return ( _bPageShowing ? KillerAddInState.Expanded : KillerAddInState.Collapsed );
            }
            set {
                // Any value other than Expanded hides the page.
                ShowPage( KillerAddInState.Expanded == value );
            }
        }

        public IKillerAddInFactory Factory {
            get {
                // Each read creates a new factory instance.
                return new KillerAddInFactory();
            }
        }

        public KillerAddInTypes AddInType {
            get { return KillerAddInTypes.IKillerGenericAddIn; }
        }

        public event EventHandler PreferredWidthChanged;

        #region IKillerAddInDetail methods

        /// <summary>
        /// Parent and Dock pass straight through to the UI control, so the host places and docks
        /// that control directly.
        /// </summary>
        public Control Parent {
            get { return _KillerStatisticsAddIn_UX.Parent; }
            set { _KillerStatisticsAddIn_UX.Parent = value; }
        }

        public DockStyle Dock {
            get { return _KillerStatisticsAddIn_UX.Dock; }
            set { _KillerStatisticsAddIn_UX.Dock = value; }
        }

        public void Close() {
            if ( null != _KillerStatisticsAddInBusinessLogic ) {
                _KillerStatisticsAddInBusinessLogic.CleanUp();
            }

        }
        #endregion

        public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia) {
            _IKillerAddInHost = IkillerAddInHost;
            _IPrivoTia = IprivoTia;

            // The UI receives this add-in as its IKillerAddIn together with the host.
            if ( _KillerStatisticsAddIn_UX != null ) {
                ((IAddInUXComponents)_KillerStatisticsAddIn_UX).Initialize( _IKillerAddInHost, this, _IPrivoTia );
            }

            if ( _KillerStatisticsAddInBusinessLogic != null ) {
                _KillerStatisticsAddInBusinessLogic.Initialize( _IPrivoTia );
            }

            // Returns true whatever was passed in.
            return true;
        }

        public string PreprocessHelpFilePath(string strHelpFilePath) {
            return strHelpFilePath;
        }

        public void ShowPage(bool bShow) {
            // Stored first so AddInState already reflects the new state while the logic and UI
            // run.
            _bPageShowing = bShow;

            //run the bl first
            if ( _KillerStatisticsAddInBusinessLogic != null ) {
                _KillerStatisticsAddInBusinessLogic.Run( bShow );
            }

            //now call the UX
            if ( _KillerStatisticsAddIn_UX != null ) {
                ((IAddInUXComponents)_KillerStatisticsAddIn_UX).ShowPage( bShow );
            }
        }
        
    }
}
