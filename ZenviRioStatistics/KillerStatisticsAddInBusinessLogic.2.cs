/*
 * Holds the UI control and the data-source helper and connects them once, in its constructor. Run
 * and Update both pass the refresh on to the helper's Update, and CleanUp goes through
 * PauseAndSaveProcess.
 */
using WelvoLor;
using ZaldeLio;
using RNService;

namespace ZenviRio_Statistics {
    internal class KillerStatisticsAddInBusinessLogic {

        #region Variables
        private KillerStatisticsAddIn_UX _KillerStatisticsAddIn_UX = null;
        private KillerStatisticsAddIn_DataSourceHelper _KillerStatisticsAddIn_CollectionHelper = null;
        private IPrivoTia _IPrivoTia = null;
        #endregion Variables

        /// <summary>
        /// The UI argument must not be null, since it is cast and called straight away to receive
        /// the helper.
        /// </summary>
        public KillerStatisticsAddInBusinessLogic(KillerStatisticsAddIn_UX KillerStatisticsAddIn_UX, KillerStatisticsAddIn_DataSourceHelper KillerStatisticsAddIn_CollectionHelper) {
            _KillerStatisticsAddIn_UX = KillerStatisticsAddIn_UX;
            _KillerStatisticsAddIn_CollectionHelper = KillerStatisticsAddIn_CollectionHelper;

            ((IKillerStatisticsAddIn_UX)_KillerStatisticsAddIn_UX).SetCollectionHelper( _KillerStatisticsAddIn_CollectionHelper );
        }

        public void CleanUp() {
            PauseAndSaveProcess();
        }

        public void Initialize(IPrivoTia IprivoTia) {
            _IPrivoTia = IprivoTia;
        }

        /// <summary>
        /// The same refresh happens whether the page is being shown or hidden.
        /// </summary>
        public void Run(bool bShow) {
            // Update data
            this.Update();
        }

        public void Update() {
            // With no helper the refresh does nothing.
            if ( null != _KillerStatisticsAddIn_CollectionHelper ) {
                _KillerStatisticsAddIn_CollectionHelper.Update();
            }
        }
        
        public void PauseAndSaveProcess() { }

    }
}
