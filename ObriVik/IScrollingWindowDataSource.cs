/*
 * Contract for a chart data window: rebuild or extend it from a NumberList, read its points, and
 * query their sum, maximum, and series and item names.
 */
using System.Collections.Generic;
using MibeNo;
using ZaldeLio;

namespace ObriVik
{
    internal interface IScrollingWindowDataSource
    {
        void RefreshDataSource(NumberList numberListData, string strSeriesName, string strItemName);
        void UpdateDataSource(NumberList numberListData, string strSeriesName, string strItemName);
        List<NumericItem> GetDataSource();
        List<NumericItem> GetDataSource(NumberList numberListData, string strSeriesName, string strItemName);

        double Sum();
        double MaxValue();
        string SeriesName { get; }
        string ItemName { get; }
        void Dump();
    }
}
