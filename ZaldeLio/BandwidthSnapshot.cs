using System;

namespace ZaldeLio
{
    /// <summary>
    /// A byte counter and its rate: setting a larger Bandwidth sets Rate to the bits per second
    /// since the previous setting.
    /// </summary>
    public class BandwidthSnapshot : IBandwidthSnapshot
    {
        private long _lBandwidth;

        public long Bandwidth
        {
            get
            {
                return _lBandwidth;
            }
            set
            {
                DateTime dtNow = DateTime.Now;
                if (LastSnapshot != DateTime.MinValue && value >= _lBandwidth && dtNow > LastSnapshot)
                {
                    Rate = (long)((value - _lBandwidth) * 8 / (dtNow - LastSnapshot).TotalSeconds);
                }
                _lBandwidth = value;
                LastSnapshot = dtNow;
            }
        }

        public long Rate { get; set; }

        public DateTime LastSnapshot { get; private set; }

        public override string ToString()
        {
            return String.Format("Bandwidth:{0} Rate:{1} LastSnapshot:{2}", Bandwidth, Rate, LastSnapshot);
        }
    }
}
