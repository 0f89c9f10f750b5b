/*
 * Network interface types, each given a single-bit value so distinct types occupy separate bits;
 * unknown is zero.
 */
namespace MibeNo
{
    /// <summary>
    /// Specifies the type of network interface
    /// </summary>
    public enum NetworkInterfaceType_Type
    {
        NETWORKINTERFACETYPE_TYPE_UNKNOWN = 0,
        NETWORKINTERFACETYPE_TYPE_WIRED = 0x1,
        NETWORKINTERFACETYPE_TYPE_WIRELESS = 0x2,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AC = 0x4,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD = 0x8,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_LTE = 0x10,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_PPP = 0x20,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_2_4GHZ = 0x40,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_5GHZ = 0x80,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_6GHZ = 0x100,
        NETWORKINTERFACETYPE_TYPE_UNUSED1 = 0x200,
        NETWORKINTERFACETYPE_TYPE_UNUSED2 = 0x400,
        NETWORKINTERFACETYPE_TYPE_UNUSED3 = 0x800,
        /// <summary>
        /// SECONDARY is bit 0x1000, and the members below OR it with a base type; for example,
        /// WIRELESS_2 is 0x1000 | 0x2 = 0x1002.
        /// </summary>
        NETWORKINTERFACETYPE_TYPE_SECONDARY = 0x1000,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_2 = 0x1002,
        /// <summary>
        /// This member is declared after WIRELESS_2, but declaration order has no effect on its
        /// value, 0x1001 = SECONDARY | WIRED.
        /// </summary>
        NETWORKINTERFACETYPE_TYPE_WIRED_2 = 0x1001,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AC_2 = 0x1004,
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD_2 = 0x1008,
    }
}
