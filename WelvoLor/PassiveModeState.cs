/*
 * Defines three passive-mode states with fixed integer values.
 */
namespace WelvoLor
{
    public enum PassiveModeState
    {
        /// <summary>
        /// Zero, so an unset or default-initialized value reads as Disabled.
        /// </summary>
        Disabled = 0,
        InternalEvent = 1,
        Popup = 2
    }
}
