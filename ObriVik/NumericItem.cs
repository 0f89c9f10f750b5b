/*
 * Holds one chart point: an X argument, a Y value and its series name, all settable so the
 * scrolling window can renumber and rename points in place.
 */
using System.Windows.Forms;
using MibeNo;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using PriraRio;
using ObriVik;

namespace ObriVik
{
    internal class NumericItem : INumericItem
    {
        internal NumericItem(double dArgument, double dValue, string strSeriesName)
        {
            Argument = dArgument;
            Value = dValue;
            SeriesName = strSeriesName;
        }

        public double Argument { get;  set; }
        public double Value { get; set; }
        public string SeriesName { get; set; }
    }
}
