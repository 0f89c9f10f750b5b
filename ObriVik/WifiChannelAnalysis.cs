using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using MibeNo;

namespace ObriVik
{
    /// <summary>
    /// The channel load of one band as bars, one per channel of the band's range.
    /// </summary>
    public class WifiChannelAnalysis : XtraForm
    {
        private readonly WifiChannelAnalysisData _wifiChannelAnalysisData;
        private readonly ChartControl _chartControl = new ChartControl();

        public WifiChannelAnalysis(WifiChannelAnalysisData wifiChannelAnalysisData)
        {
            _wifiChannelAnalysisData = wifiChannelAnalysisData;
            Text = Properties.Resources.strChannelLoad;
            Width = 640;
            Height = 400;
            _chartControl.Dock = DockStyle.Fill;
            Controls.Add(_chartControl);
        }

        public APBand Band
        {
            set
            {
                int iRangeMin = _wifiChannelAnalysisData.BAND_2_4GHZ_RangeMin;
                List<float> listValues = _wifiChannelAnalysisData.BAND_2_4GHZ_Values;
                if (value == APBand.BAND_5GHZ)
                {
                    iRangeMin = _wifiChannelAnalysisData.BAND_5GHZ_RangeMin;
                    listValues = _wifiChannelAnalysisData.BAND_5GHZ_Values;
                }
                else if (value == APBand.BAND_6GHZ)
                {
                    iRangeMin = _wifiChannelAnalysisData.BAND_6GHZ_RangeMin;
                    listValues = _wifiChannelAnalysisData.BAND_6GHZ_Values;
                }
                Series series = new Series(Properties.Resources.strChannelLoad, ViewType.Bar);
                for (int i = 0; listValues != null && i < listValues.Count; i++)
                {
                    series.Points.Add(new SeriesPoint((double)(iRangeMin + i), new double[] { listValues[i] }));
                }
                _chartControl.Series.Clear();
                _chartControl.Series.Add(series);
            }
        }
    }
}
