/*
 * Works out how many raw samples form one graph point and paces point generation per name. Any
 * change to the point count, poll interval or time period recomputes SamplesToInspect and
 * SamplesToAverage. Names are registered with Add, HandleInterval advances every counter, and
 * GetSamplesToAverage tells a caller whether a name is due. All access to the counter table locks
 * on the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObriVik
{
    internal class StatisticsGraphingSamplesHelper: IDisposable
    {
        int _iSamplesToInspect = 0;

        int _iDesiredGraphPoints = 60;
        int _iTimePeriodInSeconds = 30;
        int _iPollInterval = 500;
        int _iSamplesToAverage = 1;
        /// <summary>
        /// Per-name counter cycling from 0 up to SamplesToAverage.
        /// </summary>
        Dictionary<string, int> _dictNameToSampleCountToNextAverage = new Dictionary<string, int>();
        bool disposed = false;

        public StatisticsGraphingSamplesHelper(int iDesiredGraphPoints, int iTimePeriodInSeconds, int iPollInterval)
        {
            _iDesiredGraphPoints = iDesiredGraphPoints;
            _iTimePeriodInSeconds = iTimePeriodInSeconds;
            _iPollInterval = iPollInterval;
            UpdateSamplesToAverage();
        }

        public int DesiredGraphPoints
        {
            get { return _iDesiredGraphPoints; }
            set { _iDesiredGraphPoints = value; UpdateSamplesToAverage(); }
        }

        public int PollInterval
        {
            get { return _iPollInterval; }
            set { _iPollInterval = value; UpdateSamplesToAverage(); }
        }

        public int Graph_TimePeriodInSeconds
        {
            get { return _iTimePeriodInSeconds; }
            set { _iTimePeriodInSeconds = value; UpdateSamplesToAverage(); }
        }

        public int SamplesToInspect
        {
            get { return _iSamplesToInspect; }
        }

        public int SamplesToAverage
        {
            get { return _iSamplesToAverage; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }
        public void Clear()
        {
            lock (_dictNameToSampleCountToNextAverage)
            {
                // Afterwards every name reads as not due until it is added again.
                _dictNameToSampleCountToNextAverage.Clear();
            }
        }

        void UpdateSamplesToAverage()
        {
            if (PollInterval > 0)
            {
                // Samples across the period: 30 s at 500 ms gives 30000/500 = 60; a non-positive
                // interval keeps the old value.
                _iSamplesToInspect = (Graph_TimePeriodInSeconds * 1000) / PollInterval;
            }

            if (_iDesiredGraphPoints>0)
            {
                // Integer division: 60 samples over 60 points gives 1, over 120 points gives 0,
                // and 0 stops both data source paths from adding points.
                _iSamplesToAverage = _iSamplesToInspect / _iDesiredGraphPoints;
            }
        }

        public void Add(string strName)
        {
            lock (_dictNameToSampleCountToNextAverage)
            {
                if (_dictNameToSampleCountToNextAverage.ContainsKey(strName) == false)
                {
                    // New names start at 0; a duplicate keeps its counter.
                    _dictNameToSampleCountToNextAverage[strName] = 0;
                }
            }
        }

        public void Remove(string strName)
        {
            lock (_dictNameToSampleCountToNextAverage)
            {
                if (_dictNameToSampleCountToNextAverage.ContainsKey(strName))
                {
                    _dictNameToSampleCountToNextAverage.Remove(strName);
                }
            }
        }

        public int GetSamplesToAverage(string strName)
        {
            // Stays 0 for an unregistered name.
            int iAverageCount = 0;

            lock (_dictNameToSampleCountToNextAverage)
            {
                if (_dictNameToSampleCountToNextAverage.TryGetValue(strName, out iAverageCount) )
                {
                    // A counter below SamplesToAverage reads as 0; otherwise the counter itself,
                    // normally equal to SamplesToAverage, is returned as the chunk size.
                    if (iAverageCount<_iSamplesToAverage)
                    {
                        iAverageCount = 0;
                    }
                }
            }
            return iAverageCount;
        }

        public void HandleInterval()
        {
            lock (_dictNameToSampleCountToNextAverage)
            {
                foreach (string strName in _dictNameToSampleCountToNextAverage.Keys.ToList())
                {
                    // Counters wrap to 0 after passing SamplesToAverage: with 2 they run 1, 2, 0,
                    // so a name is due one call in three; with 0 they stay 0.
                    _dictNameToSampleCountToNextAverage[strName]++;
                    if (_dictNameToSampleCountToNextAverage[strName] > _iSamplesToAverage)
                    {
                        _dictNameToSampleCountToNextAverage[strName] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the names in listNames: the copy is left with the unlisted names, which are
        /// then removed from the real table; listed names that are not registered are not added.
        /// </summary>
        public void TrimTo(List<string> listNames)
        {
            lock (_dictNameToSampleCountToNextAverage)
            {
                Dictionary<string, int> dictNameToSampleCountToNextAverageNew = new Dictionary<string, int>(_dictNameToSampleCountToNextAverage);

                foreach (string strName in listNames)
                {
                    if (dictNameToSampleCountToNextAverageNew.ContainsKey(strName))
                    {
                        dictNameToSampleCountToNextAverageNew.Remove(strName);
                    }
                }

                foreach (string strName in dictNameToSampleCountToNextAverageNew.Keys)
                {
                    _dictNameToSampleCountToNextAverage.Remove(strName);
                }
            }
        }
    }
}
