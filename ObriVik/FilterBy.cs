namespace ObriVik
{
    /// <summary>
    /// Specifies how the TrafficStatistics records key off of
    /// </summary>
    enum FilterBy
    {
        /// <summary>
        /// The member chosen here decides which field the traffic statistics records are keyed by.
        /// </summary>
        eChannel,
        eScore,
        eSignalStrength,
        eProfile,
    }
}
