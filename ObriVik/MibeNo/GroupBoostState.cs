/*
 * Group boost states, where 16 marks auto mode and adding 1 turns boost on.
 */
namespace MibeNo
{
    public enum GroupBoostState
    {
        GROUPBOOSTSTATE_MANUAL_OFF = 0,
        GROUPBOOSTSTATE_MANUAL_ON = 1,
        GROUPBOOSTSTATE_AUTO_OFF = 16,
        GROUPBOOSTSTATE_AUTO_ON = 17,
    }
}
