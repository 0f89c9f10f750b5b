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

        ISpeedControlInfo this[int index]
        {
            get;
        }

        int Count { get; }
        int PreferredWidth { get; }

        int MaxNumberCanDisplay { get; }
    }
}
