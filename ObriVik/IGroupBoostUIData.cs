/*
 * Pushes the group boost state plus memory, CPU and service statistics into a UI.
 */
using MibeNo;

namespace ObriVik
{
    internal interface IGroupBoostUIData
    {
        void UpdateGroupBoostUIData(GroupBoostState groupBoostState, long lMemoryStatistics, int iCPUStatistics, int iServiceStatistics);
    }
}
