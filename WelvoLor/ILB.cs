namespace WelvoLor
{
    /// <summary>
    /// This C# interface may only be implemented by one class.
    /// It is a procedural Api of all the public API methods of the MITARIX service related to FCC Part 96 util balancing.
    /// </summary>
    public interface ILB
    {
        /// <summary>
        /// True if firmware detected, and the APIs in the Details description have not all returned error.
        /// </summary>
        bool IsAvailable { get; }
        /// <summary>
        /// Read/write independently of IsAvailable; the contract does not tie setting this to
        /// availability.
        /// </summary>
        bool LBEnabled { get; set; }
        /// <summary>
        /// An unsigned numeric mode, so negative values cannot be passed.
        /// </summary>
        ulong LBWeightMode { get; set; }
        /// <summary>
        /// A separate flag from LBEnabled, so paused and enabled can both be true at once.
        /// </summary>
        bool LBPaused { get; set; }
    }
}
