using System;
using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// A process or domain with its rule and its traffic counters.
    /// </summary>
    internal class ProcessDomainInfo : IProcessDomainInfo
    {
        private const int _iMaxLatencyNumbers = 60;

        public string Name { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        public ProcessDomainType Type { get; set; }
        public bool Active { get; set; }
        public int NetworkInterfaceInfoID { get; set; }
        public bool Hidden { get; set; }
        public bool Pinned { get; set; }
        public RuleState RuleState { get; set; }
        public int Priority { get; set; }
        public int BandwidthLimitUp { get; set; }
        public int BandwidthLimitDown { get; set; }
        public IBandwidthSnapshot BandwidthUp { get; set; }
        public IBandwidthSnapshot BandwidthDown { get; set; }
        public IBandwidthSnapshot BandwidthDroppedUp { get; set; }
        public IBandwidthSnapshot BandwidthDroppedDown { get; set; }
        public NumberList AverageLatencyUp { get; set; }
        public NumberList AverageLatencyDown { get; set; }
        public DateTime TimeFirstConnected { get; set; }

        internal ProcessDomainInfo(string strName, string strCategory, ProcessDomainType eType)
        {
            Name = strName;
            Category = strCategory;
            Description = "";
            ImagePath = "";
            Type = eType;
            NetworkInterfaceInfoID = -1;
            RuleState = RuleState.RULESTATE_DOESNOTEXISTS;
            Priority = -1;
            BandwidthLimitUp = -1;
            BandwidthLimitDown = -1;
            BandwidthUp = new BandwidthSnapshot();
            BandwidthDown = new BandwidthSnapshot();
            BandwidthDroppedUp = new BandwidthSnapshot();
            BandwidthDroppedDown = new BandwidthSnapshot();
            AverageLatencyUp = new NumberList(_iMaxLatencyNumbers);
            AverageLatencyDown = new NumberList(_iMaxLatencyNumbers);
            TimeFirstConnected = DateTime.Now;
        }

        internal ProcessDomainInfo(IProcessDomainInfo rhs) : this(rhs.Name, rhs.Category, rhs.Type)
        {
            Description = rhs.Description;
            ImagePath = rhs.ImagePath;
            Active = rhs.Active;
            NetworkInterfaceInfoID = rhs.NetworkInterfaceInfoID;
            Hidden = rhs.Hidden;
            Pinned = rhs.Pinned;
            RuleState = rhs.RuleState;
            Priority = rhs.Priority;
            BandwidthLimitUp = rhs.BandwidthLimitUp;
            BandwidthLimitDown = rhs.BandwidthLimitDown;
            BandwidthUp = rhs.BandwidthUp;
            BandwidthDown = rhs.BandwidthDown;
            BandwidthDroppedUp = rhs.BandwidthDroppedUp;
            BandwidthDroppedDown = rhs.BandwidthDroppedDown;
            AverageLatencyUp = rhs.AverageLatencyUp;
            AverageLatencyDown = rhs.AverageLatencyDown;
            TimeFirstConnected = rhs.TimeFirstConnected;
        }

        public void UpdateBandwidthAndLatency(long lCurrentBandwidthUsageUp, long lCurrentBandwidthUsageDown, long lCurrentBandwidthDroppedUp, long lCurrentBandwidthDroppedDown, long lAverageLatencyUp, long lAverageLatencyDown)
        {
            BandwidthUp.Bandwidth = lCurrentBandwidthUsageUp;
            BandwidthDown.Bandwidth = lCurrentBandwidthUsageDown;
            BandwidthDroppedUp.Bandwidth = lCurrentBandwidthDroppedUp;
            BandwidthDroppedDown.Bandwidth = lCurrentBandwidthDroppedDown;
            AverageLatencyUp.Add(lAverageLatencyUp);
            AverageLatencyDown.Add(lAverageLatencyDown);
        }

        public override string ToString()
        {
            return String.Format("Name:{0,40:S}\t\tCategory:{1,20:S}\t\tType:{2,10:S}\t\tActive:{3}\t\tNetworkInterfaceInfoID:{4,4:D}\t\tPriority:{5,2:D}\t\tBandwidthLimitUp:{6,4:D}\t\tBandwidthLimitDown:{7,4:D}",
                                 Name, Category, Type.ToString(), Active, NetworkInterfaceInfoID, Priority, BandwidthLimitUp, BandwidthLimitDown);
        }
    }

    public class ProcessDomainInfoFactory
    {
        public static IProcessDomainInfo CreateProcessDomainInfo(string strName, string strCategory, ProcessDomainType eType)
        {
            return new ProcessDomainInfo(strName, strCategory, eType);
        }

        /// <summary>
        /// The copy shares the traffic snapshots and latency lists of the original.
        /// </summary>
        public static IProcessDomainInfo CopyProcessDomainInfo(IProcessDomainInfo processDomainInfo)
        {
            return new ProcessDomainInfo(processDomainInfo);
        }
    }
}
