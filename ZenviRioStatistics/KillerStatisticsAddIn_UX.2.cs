/*
 * Implements the statistics page as a user control. The constructor builds the designer layout,
 * applies localized text from the add-in's resources DLL, scales the fonts, applies tree-list
 * colors and empties the tree list. An update reads the top-bandwidth and top-time lists for all
 * categories from the helper, appends two summary rows, binds the result to the tree list, then
 * clears the helper and has it refresh for the next read. The helper must be set through
 * SetCollectionHelper before any update. The host must be set through Initialize before the close
 * button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KillerAddIn;
using ZaldeLio;
using RNUtils;

namespace ZenviRio_Statistics {
    internal partial class KillerStatisticsAddIn_UX : DevExpress.XtraEditors.XtraUserControl, IKillerStatisticsAddIn_UX, IAddInUXComponents {

        #region Variables
        /// <summary>
        /// Set by the business-logic constructor; UpdateTopAdStats throws while it is still null.
        /// </summary>
        private IKillerStatisticsAddIn_DataSourceHelper _IKillerStatisticsAddIn_DataSourceHelper = null;

        #endregion Variables

        private IKillerAddIn _IKillerAddIn = null;

        /// <summary>
        /// Holds the localized "cancelButton" text.
        /// </summary>
        private string Cancel = "";

        private IKillerAddInHost _IKillerAddInHost = null;

        public KillerStatisticsAddIn_UX() {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Runs after InitializeComponent, so the controls exist when the language data is
            // applied to this control.
            LoadApplicationData();
            // Runs after localization, so the scaling starts from the fonts then in place.
            LoadFontsBasedOnLocale();
            LoadUrlsColors();

            ExtraTableInitialize();


		}

        #region IKillerStatisticsAddIn_UX methods

		public string Status {
            get {
                //no fields to get
                return null;
            }
            set {
                
            }
        }

        public void Initialize(IKillerAddInHost IkillerAddInHost, IKillerAddIn IkillerAddIn, IPrivoTia IprivoTia) {
            _IKillerAddIn = IkillerAddIn;
            _IKillerAddInHost = IkillerAddInHost;
        }

        public void ShowPage(bool bShow) {
        }

        void IKillerStatisticsAddIn_UX.SetCollectionHelper(IKillerStatisticsAddIn_DataSourceHelper ICollectionHelper) {
            _IKillerStatisticsAddIn_DataSourceHelper = ICollectionHelper;
        }
        #endregion

        void IKillerStatisticsAddIn_UX.UpdateStatUI() {
            UpdateAllDataSets();
        }


        private void ExtraTableInitialize() {
            adBlockerTopList.Nodes.Clear();
        }

        void LoadApplicationData() {
            // Load Data from application resource file into Localized UI
            string installLocation = RNAppUtils.GetInstallLocation( Assembly.GetExecutingAssembly() );
            // The resources DLL is located in the add-in's install folder.
            Language.Data.Instance.Load( Path.Combine( installLocation, "ZenviRio_Statistics.resources.dll" ) );
            Language.Data.Instance.Update( this, true );

            Cancel = Language.Data.Instance.GetText( "cancelButton", true );
            
            ucDCAConsentAddIn.LoadApplicationData();
        }

        private void LoadUrlsColors() 
        {
            UIUtils.LoadBorderlessTreeListColors( adBlockerTopList );
        }

        private void LoadFontsBasedOnLocale() 
        {
            // Each font becomes 90% of its current size, for example 10 pt becomes 9 pt; the tab
            // page font is also made bold. The constructor calls this once, so the sizes shrink
            // only once.
            xtraTabControlMain.AppearancePage.PageClient.Font = new System.Drawing.Font( xtraTabControlMain.AppearancePage.PageClient.Font.Name, xtraTabControlMain.AppearancePage.PageClient.Font.Size * 0.9f, System.Drawing.FontStyle.Bold );
            adBlockerTopList.Appearance.Row.Font = new System.Drawing.Font( adBlockerTopList.Appearance.Row.Font.Name, adBlockerTopList.Appearance.Row.Font.Size * 0.9f );
        }

        void UpdateAllDataSets() {
            UpdateTopAdStats();
            ucDCAConsentAddIn.UpdateCapsuleBorders();
        }

        private void __btnClose_Click(object sender, EventArgs e) {
            // Uses the host stored by Initialize, so Initialize must run before a click.
            _IKillerAddInHost.ShowPage(false);
        }

        public void SetConsentUI(DCAConsentRegistry ConsentVal) 
        {
            ucDCAConsentAddIn.SetConsent(ConsentVal);
        }
        
        private void UpdateTopAdStats() 
        {
            if ( null == _IKillerStatisticsAddIn_DataSourceHelper ) 
            {
                throw new System.ArgumentNullException( "IKillerSpeedTestAddIn_DataSourceHelper is Null" );
            }
            
            // The list holds the bandwidth entries, then the time entries, then the bandwidth
            // summary and the time summary.
            List<AppData> appList = _IKillerStatisticsAddIn_DataSourceHelper.GetTopBandwidthByCategoryID( CategoryID.ALL ).ToList();
            appList.AddRange( _IKillerStatisticsAddIn_DataSourceHelper.GetTopTimeByCategoryID( CategoryID.ALL ).ToList() );
            appList.Add( GetBandwidthSummation( appList ) );
            // The time summary also sees the just-added bandwidth summary, which is null when both
            // lists are empty; that is why GetTimeSummation skips nulls. With two empty lists, the
            // tree list gets [null, null].
            appList.Add( GetTimeSummation( appList ) );
            UIUtils.UpdateTreeListDataSource( this.adBlockerTopList, appList );

            // Clear out cached information when we've obtained new information.
            _IKillerStatisticsAddIn_DataSourceHelper.Clear();

            _IKillerStatisticsAddIn_DataSourceHelper.Update();
        }

        private AppData GetBandwidthSummation( List<AppData> appList ) 
        {
            // OrderBy sorts ascending, so this picks the entry with the smallest ShowBandwidth and
            // returns null on an empty list.
            AppData highestPriority = appList.OrderBy( item => item.ShowBandwidth ).FirstOrDefault();
            if ( highestPriority != null ) 
                return highestPriority.Prioritize( _IKillerStatisticsAddIn_DataSourceHelper.NumAppsDisplay );
            return null;
        }

        private AppData GetTimeSummation( List<AppData> appList ) 
        {
            // Skips null entries, then picks the smallest ShowTime the same way.
            AppData highestPriority = appList.Where( item => item != null ).OrderBy( item => item.ShowTime ).FirstOrDefault();
            if ( highestPriority != null ) 
                return highestPriority.Prioritize( _IKillerStatisticsAddIn_DataSourceHelper.NumAppsDisplay );
            return null;
        }
    }
}
