namespace ZaldeLio
{
    internal class PriorityConnectionCountTriggeredInfo : IPriorityConnectionCountTriggeredInfo
    {
        public int Priority { get; set; }
        public int CurrentPortCount { get; set; }
        public int PreviousPortCount { get; set; }

        internal PriorityConnectionCountTriggeredInfo(int iPriority, int iCurrentPortCount, int iPreviousPortCount)
        {
            Priority = iPriority;
            CurrentPortCount = iCurrentPortCount;
            PreviousPortCount = iPreviousPortCount;
        }
    }

    public class PriorityConnectionCountTriggeredInfoFactory
    {
        public static IPriorityConnectionCountTriggeredInfo CreatePriorityConnectionCountTriggeredInfo(int iPriority, int iCurrentPortCount, int iPreviousPortCount)
        {
            return new PriorityConnectionCountTriggeredInfo(iPriority, iCurrentPortCount, iPreviousPortCount);
        }
    }
}
