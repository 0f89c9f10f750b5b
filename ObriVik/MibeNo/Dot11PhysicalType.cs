/*
 * 802.11 physical-layer types numbered 0 to 8, where zero, the enum's default value, marks an
 * unknown type.
 */
namespace MibeNo
{
    public enum Dot11PhysicalType
    {
        PHYSICAL_TYPE_UNKNOWN = 0,
        PHYSICAL_TYPE_FHSS = 1,
        PHYSICAL_TYPE_DSSS = 2,
        PHYSICAL_TYPE_IRBASEBAND = 3,
        PHYSICAL_TYPE_OFDM = 4,
        PHYSICAL_TYPE_HRDSSS = 5,
        PHYSICAL_TYPE_ERP = 6,
        PHYSICAL_TYPE_HT = 7,
        PHYSICAL_TYPE_VHT = 8,
    }
}
