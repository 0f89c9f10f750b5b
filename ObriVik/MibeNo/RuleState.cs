/*
 * Rule states, where unknown is -1 and the value 2 has no name.
 */
namespace MibeNo
{
    public enum RuleState
    {
        RULESTATE_UNKNOWN = -1,
        RULESTATE_DOESNOTEXISTS = 0,
        RULESTATE_EXISTS = 1,
        RULESTATE_HIDDEN = 3,
    }
}
