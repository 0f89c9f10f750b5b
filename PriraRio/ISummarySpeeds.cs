namespace PriraRio
{
    public interface ISummarySpeeds
    {
        /// <summary>
        /// Shows the first iNumberToEnable controls, up to MaxNumberCanDisplay.
        /// </summary>
        void EnableDisplay(int iNumberToEnable);

        /// <summary>
        /// The three arrays are parallel, indexed by control position.
        /// </summary>
        void UpdateSpeeds(int[] arrayIDs, long[] arraySpeedValuesUpload, long[] arraySpeedValuesDownload);

        /// <summary>
        /// Sets the totals view: upload on UploadSpeedControlInfo, download on DownloadSpeedControlInfo, each as its
        /// Down value.
        /// </summary>
        void UpdateSpeeds(long lSpeedUpload, long lSpeedDownload);

        /// <summary>
        /// The totals view's controls: the first shows the download speed, the second the upload speed.
        /// </summary>
        ISpeedControlInfo DownloadSpeedControlInfo { get; }
        ISpeedControlInfo UploadSpeedControlInfo { get; }

        ISpeedControlInfo this[int index]
        {
            get;
        }

        int Count { get; }
        int PreferredWidth { get; }

        int MaxNumberCanDisplay { get; }
    }
}
