/*
 * Service start types, numbered from 0 for boot through 4 for disabled.
 */
namespace MibeNo
{
    public enum ServiceStart
    {
        SERVICESTART_BOOT = 0,
        SERVICESTART_SYSTEM = 1,
        SERVICESTART_AUTO = 2,
        SERVICESTART_DEMAND = 3,
        SERVICESTART_DISABLED = 4,
    }
}
