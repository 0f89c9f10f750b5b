/*
 * Control logic that sets the group boost state and refreshes data and UI.
 */
using MibeNo;

namespace ObriVik
{
    internal interface IGroupBoostControlLogic
    {
        void SetGroupBoostEnabledState(GroupBoostState groupBoostState);

        void RefreshData();

        void UpdateData();

        void UpdateUI();
    }
}
