namespace MibeNo
{
    /// <summary>
    /// Numbering starts at 1, so zero is not a defined mode.
    /// </summary>
    public enum WirelessLinkMode
    {
        WIRELESSLINKMODE_STATION = 0x1, // Traditional Station
        WIRELESSLINKMODE_IBSS_ADHOC_WFD = 0x2 // Extended station (IBSS/Adhoc/WiFi direct)
    }
}
