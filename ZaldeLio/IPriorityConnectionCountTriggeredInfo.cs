/*
 * Carries a priority with its current and previous port counts.
 */
namespace ZaldeLio
{
    public interface IPriorityConnectionCountTriggeredInfo
    {        
        int Priority { get; set; }
        int CurrentPortCount { get; set; }
        int PreviousPortCount { get; set; }
    }
}
