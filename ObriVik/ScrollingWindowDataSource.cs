/*
 * Keeps a fixed-length window of averaged points for one chart series, built from NumberList
 * samples. RefreshDataSource rebuilds it from chunks of samples, while UpdateDataSource appends at
 * most one point when the shared helper says the "SingletonItem" counter is due. Both pad the
 * front with zero points up to DesiredGraphPoints, renumber arguments from 0 and stamp the
 * caller's series name on every point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using MibeNo;
using ZaldeLio;

namespace ObriVik
{
    internal class ScrollingWindowDataSource : IScrollingWindowDataSource
    {
        /// <summary>
        /// Shared helper that gives the chunk size, the per-name due counters and the window length
        /// DesiredGraphPoints.
        /// </summary>
        StatisticsGraphingSamplesHelper _statisticsGraphingSamplesHelper;
        private const string _strSingletonItem = "SingletonItem";
        private string _strSeriesName = "";
        private string _strItemName = "";
        /// <summary>
        /// Running total of point values, kept in step with inserts and removals; zero padding
        /// leaves it unchanged.
        /// </summary>
        private double _dSum = 0;

        private List<NumericItem> _listData = new List<NumericItem>();
        public ScrollingWindowDataSource(StatisticsGraphingSamplesHelper statisticsGraphingSamplesHelper, string strSeriesName, string strItemName)
        {
            _strItemName = strItemName;
            _strSeriesName = strSeriesName;
            // An empty series name falls back to the item name.
            if (_strSeriesName=="")
            {
                _strSeriesName = _strItemName;
            }
            _statisticsGraphingSamplesHelper = statisticsGraphingSamplesHelper;
        }

        /// <summary>
        /// Sets each Argument to its index, so X runs from 0 to Count-1 with the oldest point at 0.
        /// </summary>
        void ReNumberListData()
        {
            int i = 0;
            lock(_listData)
            {
                foreach (NumericItem numericItem in _listData)
                {
                    numericItem.Argument = i++;
                }
            }
        }

        /// <summary>
        /// The caller's name replaces _strSeriesName, which was used when the points were created.
        /// </summary>
        void UpdateSeriesNameInListData(string strSeriesName)
        {
            lock(_listData)
            {
                foreach (NumericItem numericItem in _listData)
                {
                    numericItem.SeriesName = strSeriesName;
                }
            }
        }

        void AddDataFromNumberListData(NumberList numberListData, string strSeriesName)
        {
            // Nonzero only when the helper's counter for this name has reached SamplesToAverage;
            // with SamplesToAverage 2 that is one HandleInterval call in three.
            int iSampleToAverage = _statisticsGraphingSamplesHelper.GetSamplesToAverage(_strSingletonItem);

            // Needs strictly more samples than the chunk size, else the window is left unchanged.
            if (iSampleToAverage > 0 && numberListData.Count > iSampleToAverage)
            {
                double dAverage = numberListData.Newest(iSampleToAverage).Average();
                lock(_listData)
                {
                    _listData.Add(new NumericItem(0, dAverage / 1000000, _strSeriesName));
                    _dSum += dAverage / 1000000;

                    // Drops the oldest point to hold the window length, taking its value out of
                    // the sum.
                    if (_listData.Count>_statisticsGraphingSamplesHelper.DesiredGraphPoints)
                    {
                        _dSum -= _listData[0].Value;
                        _listData.RemoveAt(0);
                    }

                    while (_listData.Count < _statisticsGraphingSamplesHelper.DesiredGraphPoints)
                    {
                        _listData.Insert(0, new NumericItem(0, 0, _strSeriesName));
                    }
                }

                ReNumberListData();
                UpdateSeriesNameInListData(strSeriesName);
            }
        }

        public void RefreshDataSource(NumberList numberListData, string strSeriesName, string strItemName)
        {
            lock(_listData)
            {
                _listData.Clear();
            }
            // If the count check below fails, the window stays empty with a zero sum.
            _dSum = 0;

            int nPointsToAverage = _statisticsGraphingSamplesHelper.SamplesToAverage;

            if (nPointsToAverage > 0 && numberListData.Count > nPointsToAverage)
            {
                List<long> listList = numberListData.GetList();
                NumberList numberListTempConsider = new NumberList(nPointsToAverage, false);

                int index = 0;
                // Walks the samples from the last element back, averaging each full chunk into one
                // point inserted at the front. Example: with chunk 2, samples a..g give points
                // (b,c), (d,e), (f,g) in that order; a, a partial chunk, is dropped.
                for (int i = listList.Count -1 ; i >= 0; i--)
                {
                    long value = listList[i];

                    if (index < nPointsToAverage)
                    {
                        numberListTempConsider.Add(value);
                        ++index;
                    }

                    if (index >= nPointsToAverage)
                    {
                        lock (_listData)
                        {
                            _listData.Insert(0, new NumericItem(0, numberListTempConsider.Average() / 1000000, _strSeriesName));
                            _dSum += numberListTempConsider.Average() / 1000000;
                            numberListTempConsider.Clear();
                            index = 0;
                        }

                        // Stops once the window is full, so older samples are ignored.
                        if (_listData.Count >= _statisticsGraphingSamplesHelper.DesiredGraphPoints)
                        {
                            break;
                        }

                    }
                }

                lock (_listData)
                {
                    // Continuing the example with 60 desired points, 57 zero points go in front.
                    while (_listData.Count < _statisticsGraphingSamplesHelper.DesiredGraphPoints)
                    {
                        _listData.Insert(0, new NumericItem(0, 0, _strSeriesName));
                    }
                }

                ReNumberListData();
                UpdateSeriesNameInListData(strSeriesName);
            }
        }

        public void UpdateDataSource(NumberList numberListData, string strSeriesName, string strItemName)
        {
            AddDataFromNumberListData(numberListData, strSeriesName);
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<NumericItem> GetDataSource()
        {
            return _listData;
        }

        public List<NumericItem> GetDataSource(NumberList numberListData, string strSeriesName, string strItemName)
        {
            UpdateDataSource(numberListData, strSeriesName, strItemName);
            return GetDataSource();
        }

        public string SeriesName
        { get { return _strSeriesName; } }

        public string ItemName
        { get { return _strItemName; } }

        public double Sum()
        {
            return _dSum;
        }

        public double MaxValue()
        {
            double dResult = 0;
            // Guards Max, which throws on an empty sequence.
            if (_listData.Count >0)
            {
                dResult = _listData.Max(numericItem => numericItem.Value);
            }

            return dResult;
        }
        public void Dump()
        {
            DumpDataSource(GetDataSource());
        }

        void DumpDataSource(List<NumericItem> listChartData)
        {
            foreach (NumericItem chartData in listChartData)
            {
            }
        }
    }
}
