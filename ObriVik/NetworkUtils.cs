/*
 * Turns a Dot11PhysicalType value into a localized label taken from the application's resource
 * strings, with one case per listed physical layer type; any value not listed falls through to an
 * empty string.
 */
using MibeNo;

public class NetworkUtils
{
    public static string PhysicalTypeToString(Dot11PhysicalType ePhysicalType)
    {
        // Stays empty when no case matches, so callers get "" rather than an exception for an
        // unlisted or cast numeric value.
        string strReturn = "";
        
        switch (ePhysicalType) 
        {
        // PHYSICAL_TYPE_UNKNOWN has its own resource label, which differs from the empty result
        // returned for unmatched values.
        case Dot11PhysicalType.PHYSICAL_TYPE_UNKNOWN:
            strReturn = ObriVik.Properties.Resources.strPHY_Unknown;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_FHSS:
            strReturn = ObriVik.Properties.Resources.strPHY_FHSS;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_DSSS:
            strReturn = ObriVik.Properties.Resources.strPHY_DSSS;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_IRBASEBAND:
            strReturn = ObriVik.Properties.Resources.strPHY_IRBaseBand;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_OFDM:
            strReturn = ObriVik.Properties.Resources.strPHY_OFDM;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_HRDSSS:
            strReturn = ObriVik.Properties.Resources.strPHY_HRDSSS;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_ERP:
            strReturn = ObriVik.Properties.Resources.strPHY_ERP;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_HT:
            strReturn = ObriVik.Properties.Resources.strPHY_HT;
            break;

        case Dot11PhysicalType.PHYSICAL_TYPE_VHT:
            strReturn = ObriVik.Properties.Resources.strPHY_VHT;
            break;
        }

        return strReturn;
    }
}
