namespace ObriVik
{
    /// <summary>
    /// Enum to specify what drives the history graph rows
    /// </summary>
    internal enum eWhatToGraph
    {
        /// <summary>
        /// Graph rows come from either the top three apps or the pinned apps.
        /// </summary>
        eGRAPH_TOP3APPS,
        eGRAPH_PINNEDAPPS,
    }
}
