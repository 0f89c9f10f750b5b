using System.Drawing;
using DevExpress.XtraCharts;

namespace ObriVik
{
    /// <summary>
    /// One access point drawn as a step area over the channels it covers, at the height of its
    /// signal strength. UpdateData marks it dirty; the page drops series left clean after an update.
    /// </summary>
    class WifiChartSeriesData
    {
        private readonly string _strBSSID;
        private readonly string _strSSID;
        private readonly Series _series;
        private int _iScore;
        private bool _bConnected;
        private bool _bDirty;
        private Color _color = Color.Empty;

        public WifiChartSeriesData(string strBSSID, string strSSID, Series series)
        {
            _strBSSID = strBSSID;
            _strSSID = strSSID;
            _series = series;
        }

        public static Color ConnectedColor()
        {
            return Color.FromArgb(0, 170, 80);
        }

        public void UpdateData(string strDisplayName, int iChannel, int iChannelWidth, int iStrength, int iScore, bool bConnected)
        {
            _series.Name = strDisplayName;
            _iScore = iScore;
            _bConnected = bConnected;
            // Up at the first channel, flat over the width, down at the last; the page labels the
            // third point, the top at the centre channel.
            double[] arrayX = { iChannel - iChannelWidth / 2, iChannel - iChannelWidth / 2, iChannel, iChannel + iChannelWidth / 2, iChannel + iChannelWidth / 2 };
            double[] arrayY = { 0, iStrength, iStrength, iStrength, 0 };
            _series.Points.Clear();
            for (int i = 0; i < arrayX.Length; i++)
            {
                _series.Points.Add(new SeriesPoint(arrayX[i], new double[] { arrayY[i] }));
            }
            _bDirty = true;
        }

        public void UpdateMetaData(ChartControl chartControl)
        {
            _color = _bConnected ? ConnectedColor() : SeriesPaletteColorManager.GetColorForItem(_strBSSID, chartControl);
            _series.Tag = _strBSSID;
        }

        public void UpdateView(StepAreaSeriesView stepAreaSeriesView, Color color)
        {
            if (stepAreaSeriesView != null)
            {
                stepAreaSeriesView.Color = color;
                stepAreaSeriesView.Border.Color = color;
            }
        }

        public bool IsDirty() { return _bDirty; }
        public void ClearDirty() { _bDirty = false; }

        public void RemoveFromChart(ChartControl chartControl)
        {
            chartControl.Series.Remove(_series);
        }

        public string GetBSSID() { return _strBSSID; }
        public string GetSSID() { return _strSSID; }
        public int GetScore() { return _iScore; }
        public bool IsConnected() { return _bConnected; }
        public Series GetSeries() { return _series; }
        public Color GetColor() { return _color; }
    }
}
