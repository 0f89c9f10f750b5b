/*
 * Turns a stream of speed readings into a FIFO queue of display steps, two per reading, which a
 * consumer drains one at a time with GetData until it returns null.
 */
using System;
using System.Collections.Generic;

namespace PriraRio
{
    public class SpeedControl_SpeedometerData
    {
        private SpeedometerData _speedometerDataLast;
        private Queue<SpeedometerData> _queueSpeedometerData = new Queue<SpeedometerData>();
        private bool _bFirstTime = true;

        public SpeedControl_SpeedometerData()
        {
        }

        public SpeedometerData GetData()
        {
            SpeedometerData speedometerData = null;

            try
            {
                if (_queueSpeedometerData.Count > 0)
                {
                    speedometerData = _queueSpeedometerData.Dequeue();
                }
            }
            catch { }

            return speedometerData;
        }

        /// <summary>
        /// Each call queues a real entry whose smoothed value is the mean of this reading and the
        /// previous one (the first reading averages with 0), then a non-real entry with Value -1
        /// that carries the raw reading. Example: AddData(100) then AddData(200) queues (100,50),
        /// (-1,100), (200,150), (-1,200); the integer division truncates.
        /// </summary>
        public void AddData(long lValue)
        {
            if (_bFirstTime == true)
            {
                _speedometerDataLast = new SpeedometerData(lValue, lValue / 2, true);
                _queueSpeedometerData.Enqueue(new SpeedometerData(lValue, lValue / 2, true));
                _queueSpeedometerData.Enqueue(new SpeedometerData(-1, lValue, false));

                _bFirstTime = false;
            }
            else
            {
                // This is the previous raw value, not the previous smoothed one, so smoothing
                // never spans more than two readings.
                long lValueLast = _speedometerDataLast.Value;

                _queueSpeedometerData.Enqueue(new SpeedometerData(lValue, (lValue + lValueLast) / 2, true));
                _queueSpeedometerData.Enqueue(new SpeedometerData(-1, lValue, false));

                _speedometerDataLast = new SpeedometerData(lValue, (lValue + lValueLast) / 2, true);
            }
        }
    }

    public class SpeedometerData
    {
        public long Value { get; }
        public long ValueSmoothed { get; }
        public DateTime TimeStamp { get; }
        public bool Real { get; }

        public SpeedometerData(long lValue, long lValueSmoothed, bool bReal)
        {
            this.TimeStamp = DateTime.Now;
            this.Value = lValue;
            this.ValueSmoothed = lValueSmoothed;
            this.Real = bReal;
        }
    }
}
