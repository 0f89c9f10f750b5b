/*
 * Classifies activity-log events as preemptive, corrective or notifications, optionally needing
 * user action.
 */
namespace ObriVik
{
    public enum ActivityLogEvenCategory
    {
        ePREEMPTIVE,
        eCORRECTIVE,
        eNOTIFICATION,
        eNOTIFICATION_USERACTIONNEEDED,
    }
}
