using System.ComponentModel;

namespace KillerUtils
{
    /// <summary>
    /// The pages' poll worker. A page shown again while its cancelled run is still ending gets its worker back
    /// once that run has ended.
    /// </summary>
    public class KillerBackgroundWorker : BackgroundWorker
    {
        private bool _bRunAgain;

        /// <summary>
        /// Starts a run; while a cancelled run is still ending, the new run starts when that one has ended.
        /// </summary>
        public new void RunWorkerAsync()
        {
            _bRunAgain = IsBusy;
            if (!_bRunAgain)
            {
                base.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Asks the run to end and drops a start that is waiting for it.
        /// </summary>
        public new void CancelAsync()
        {
            _bRunAgain = false;
            base.CancelAsync();
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);
            if (_bRunAgain)
            {
                RunWorkerAsync();
            }
        }
    }
}
