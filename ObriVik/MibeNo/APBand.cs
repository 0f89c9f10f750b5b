/*
 * Radio bands for an access point; zero, the default value, means unknown.
 */
namespace MibeNo
{
    public enum APBand
    {
        BAND_UNKNOWN = 0,
        BAND_2_4GHZ = 1,
        BAND_3_6GHZ = 2,
        BAND_4_9GHZ = 3,
        BAND_5GHZ = 4,
        BAND_5_9GHZ = 5,
        BAND_6GHZ = 6,
        BAND_60GHZ = 7,
        BAND_900GHZ = 8,
    }
}
