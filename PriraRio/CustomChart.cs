/*
 * Shows named numeric series as spline lines on a DevExpress chart and exposes the ICustomChart
 * settings as properties. The constructor sets up a series template, so binding DataSource creates
 * one series per distinct SeriesName. Three draw handlers then hide the crosshair header, add unit
 * suffixes to axis labels, and apply per-series colour and legend images. Those images and colours
 * come from a name-keyed dictionary that is shared, under a lock, with the SeriesCustomizations
 * setter. MaxXValue and MaxYValue fix both axis ranges to start at 0. Setting MaxYValue also
 * rebuilds the custom Y gridlines from YAxisGridlinesCount, so the count must be set before the
 * maximum.
 */
using DevExpress.XtraEditors;
using ZalriRa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MibeDor;

namespace PriraRio
{
    public partial class CustomChart : XtraUserControl, ICustomChart
    {
        #region _ctor

        public CustomChart()
        {
            // Must run first, because it creates chartControl1 along with the designer's
            // placeholder "Series 1" line series that the next lines replace.
            InitializeComponent();

            ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // Removes the designer series, so the only series shown are those the template below
            // builds from bound data.
            chartControl1.Series.Clear();
            // With a series data member set, the chart groups bound items by their SeriesName
            // property and creates one series per distinct name. Each point takes its X from the
            // Argument property and its Y from the Value property, so bound items must expose
            // properties with exactly these names.
            chartControl1.SeriesDataMember = "SeriesName";
            chartControl1.SeriesTemplate.ArgumentDataMember = "Argument";
            chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Value" });
            chartControl1.SeriesTemplate.View = new DevExpress.XtraCharts.SplineSeriesView();
            // Crosshair values show one decimal place, while the designer's tooltip pattern uses
            // two.
            chartControl1.SeriesTemplate.CrosshairLabelPattern = "{V:n1}";

            // These handlers run on every redraw, so later changes to the suffixes or
            // customizations show up the next time the chart paints.
            chartControl1.CustomDrawSeries += ChartControl1_CustomDrawSeries;
            chartControl1.CustomDrawAxisLabel += ChartControl1_CustomDrawAxisLabel;
            chartControl1.CustomDrawCrosshair += ChartControl1_CustomDrawCrosshair;
            chartControl1.Legend.Font = Appearance.Font;
            chartControl1.Legend.Title.Font = Appearance.Font;
        }
        #endregion

        /// <summary>
        /// Hides the header of each crosshair group, which leaves only the per-series value lines
        /// in the crosshair popup.
        /// </summary>
        private void ChartControl1_CustomDrawCrosshair(object sender, DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e)
        {
            foreach (DevExpress.XtraCharts.CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                group.HeaderElement.Visible = false;
            }
        }

        /// <summary>
        /// Appends the current suffix to every automatic and custom label on the matching axis. A
        /// null suffix leaves the text unchanged, because string concatenation treats null as
        /// empty.
        /// </summary>
        private void ChartControl1_CustomDrawAxisLabel(object sender, DevExpress.XtraCharts.CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is DevExpress.XtraCharts.AxisY)
                e.Item.Text += YAxisSuffix;

            if (e.Item.Axis is DevExpress.XtraCharts.AxisX)
                e.Item.Text += XAxisSuffix;
        }

        /// <summary>
        /// Looks up the series by its Name, which comes from the SeriesName data member, in the
        /// customization dictionary. Series without an entry keep the chart's default colour,
        /// marker and legend text.
        /// </summary>
        private void ChartControl1_CustomDrawSeries(object sender, DevExpress.XtraCharts.CustomDrawSeriesEventArgs e)
        {
            // Takes the same lock as the SeriesCustomizations setter, so a redraw never reads the
            // dictionary while it is half rebuilt.
            lock (_dictionarySeriesNameToCustomization)
            {
                if (_dictionarySeriesNameToCustomization.ContainsKey(e.Series.Name))
                {
                    e.LegendMarkerImage = _dictionarySeriesNameToCustomization[e.Series.Name].LegendImage;
                    e.SeriesDrawOptions.Color = _dictionarySeriesNameToCustomization[e.Series.Name].color;
                    if (e.LegendMarkerImage != null)
                    {
                        // Sizes the legend marker to the image's own pixel size instead of the
                        // designer's 20x10 marker size.
                        e.LegendMarkerSize = new Size(e.LegendMarkerImage.Width, e.LegendMarkerImage.Height);
                        // The image belongs to the customization object and is reused on every
                        // redraw, so the chart must not dispose it after drawing the legend.
                        e.DisposeLegendMarkerImage = false;
                    }
                    // Only customized series get a tab appended to their legend text.
                    e.LegendText += "\t";
                }
            }
        }

        #region ICustomChart interface
        /// <summary>
        /// Write-only. Assigning it rebinds the chart, and the series are rebuilt from the
        /// SeriesName values in the new sequence.
        /// </summary>
        public IEnumerable<INumericItem> DataSource
        {
            set
            {
                chartControl1.DataSource = value;
            }
        }


        /// <summary>
        /// Draws its own Y gridlines as constant lines with matching custom labels, and hides the
        /// built-in gridlines. It does nothing when the count is 0 or less, and then any earlier
        /// custom lines stay as they are. It is called only from the MaxYValue setter, so changing
        /// YAxisGridlinesCount alone has no effect until MaxYValue is set again.
        /// </summary>
        void UpdateConstantLines()
        {
            if (_lYAxisGridlinesCount > 0)
            {
                // Clearing the old labels and lines first keeps repeated MaxYValue calls from
                // piling up duplicate lines.
                var dMax = _dMaxYValue;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Clear();
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Visible = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Clear();

                // With one line, it goes at half the maximum. For a max of 10, that is a single
                // line labelled "5.0" at 5.
                if (_lYAxisGridlinesCount == 1)
                {
                    DevExpress.XtraCharts.CustomAxisLabel axisLabel = new DevExpress.XtraCharts.CustomAxisLabel(String.Format("{0:F01}", (dMax / 2.0)), (dMax / 2.0))
                    {
                        TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    DevExpress.XtraCharts.ConstantLine constantLine = new DevExpress.XtraCharts.ConstantLine("", dMax / 2.0)
                    {
                        ShowInLegend = false,
                        ShowBehind = true,
                        Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);
                }
                else if (_lYAxisGridlinesCount == 2)
                {
                    // With two lines, they divide the range into thirds, and neither end gets a
                    // line. For a max of 9, they are labelled "3.0" at 3 and "6.0" at 6.
                    DevExpress.XtraCharts.CustomAxisLabel axisLabel = new DevExpress.XtraCharts.CustomAxisLabel(String.Format("{0:F01}", dMax / 3.0), dMax / 3.0)
                    {
                        TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    DevExpress.XtraCharts.ConstantLine constantLine = new DevExpress.XtraCharts.ConstantLine("", dMax / 3.0)
                    {
                        ShowInLegend = false,
                        ShowBehind = true,
                        Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);

                    axisLabel = new DevExpress.XtraCharts.CustomAxisLabel(String.Format("{0:F01}", 2.0 * dMax / 3.0), 2.0 * dMax / 3.0)
                    {
                        TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    constantLine = new DevExpress.XtraCharts.ConstantLine("", 2.0 * dMax / 3.0)
                    {
                        ShowInLegend = false,
                        ShowBehind = true,
                        Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);
                }
                else
                {
                    // With three or more lines, the ends are included: the first line is at 0, the
                    // last at max, and the rest are spaced evenly between them. For a count of 5
                    // and a max of 8, the step is 2 and the lines fall at 0, 2, 4, 6 and 8.
                    var dOneGridlineHeight = dMax / (_lYAxisGridlinesCount - 1);
                    var dCurrentLineHeight = 0.0;

                    // The label for the zero line is written out as the literal "0.0", which
                    // matches the one-decimal F01 format used for every other label.
                    DevExpress.XtraCharts.CustomAxisLabel axisLabel = new DevExpress.XtraCharts.CustomAxisLabel("0.0", 0.0)
                    {
                        TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    DevExpress.XtraCharts.ConstantLine constantLine = new DevExpress.XtraCharts.ConstantLine("", 0.0)
                    {
                        ShowInLegend = false,
                        ShowBehind = true,
                        Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);

                    // Draws the count minus two inner lines. The 0 and max lines are added outside
                    // the loop, so the total equals the count.
                    for (var i = 1; i < _lYAxisGridlinesCount - 1; ++i)
                    {
                        dCurrentLineHeight += dOneGridlineHeight;
                        axisLabel = new DevExpress.XtraCharts.CustomAxisLabel(String.Format("{0:F01}", dCurrentLineHeight), dCurrentLineHeight)
                        {
                            TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                        };
                        constantLine = new DevExpress.XtraCharts.ConstantLine("", dCurrentLineHeight)
                        {
                            ShowInLegend = false,
                            ShowBehind = true,
                            Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                        };
                        ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                        ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);
                    }

                    // The top line uses dMax directly rather than the running sum, so
                    // floating-point drift from repeated additions cannot shift it off the
                    // maximum.
                    axisLabel = new DevExpress.XtraCharts.CustomAxisLabel(String.Format("{0:F01}", dMax), dMax)
                    {
                        TextColor = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };

                    constantLine = new DevExpress.XtraCharts.ConstantLine("", dMax)
                    {
                        ShowInLegend = false,
                        ShowBehind = true,
                        Color = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Color
                    };
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.ConstantLines.Add(constantLine);
                    ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.CustomLabels.Add(axisLabel);
                }
            }
        }

        /// <summary>
        /// Maps a series name to its colour and legend image. It is read by the series draw handler
        /// and replaced wholesale by the setter below, always under a lock on this dictionary
        /// itself.
        /// </summary>
        private Dictionary<String, ISeriesCustomization> _dictionarySeriesNameToCustomization = new Dictionary<string, ISeriesCustomization>();
        public IEnumerable<ISeriesCustomization> SeriesCustomizations
        {
            set
            {
                lock (_dictionarySeriesNameToCustomization)
                {
                    // Clears before filling, so series that are missing from the new sequence lose
                    // their customization. A null sequence throws only after the clear, which
                    // leaves the dictionary empty.
                    _dictionarySeriesNameToCustomization.Clear();
                    foreach (var sc in value)
                    {
                        // If two customizations share a SeriesName, the later one wins. A null
                        // SeriesName makes the dictionary throw.
                        _dictionarySeriesNameToCustomization[sc.SeriesName] = sc;
                    }
                }
            }
        }

        public String Legend_Title
        {
            get
            {
                return chartControl1.Legend.Title.Text;
            }
            set
            {
                chartControl1.Legend.Title.Text = value;
                // Only the empty string hides the title. Any other value, including null, leaves
                // it visible.
                chartControl1.Legend.Title.Visible = value != "";
            }
        }

        public DevExpress.XtraCharts.LegendAlignmentVertical Legend_AlignmentVertical
        {
            get
            {
                return chartControl1.Legend.AlignmentVertical;
            }
            set
            {
                chartControl1.Legend.AlignmentVertical = value;
            }
        }

        public DevExpress.XtraCharts.LegendAlignmentHorizontal Legend_AlignmentHorizontal
        {
            get
            {
                return chartControl1.Legend.AlignmentHorizontal;
            }
            set
            {
                chartControl1.Legend.AlignmentHorizontal = value;
            }
        }

        public bool Legend_Visible
        {
            get
            {
                // Treats DefaultBoolean.Default as visible, so only an explicit False reads back
                // as hidden.
                return chartControl1.Legend.Visibility != DevExpress.Utils.DefaultBoolean.False;
            }
            set
            {
                chartControl1.Legend.Visibility = value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }
        }

        public void RefreshData()
        {
            // Makes the chart re-read its current data source, which picks up changes to items
            // already bound without assigning DataSource again.
            chartControl1.RefreshData();
        }

        /// <summary>
        /// Read by the axis label handler at draw time. Setting it does not redraw the chart by
        /// itself.
        /// </summary>
        public String YAxisSuffix { get; set; }

        public String XAxisSuffix { get; set; }

        public bool ReverseXAxis
        {
            get
            {
                return ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.Reverse;
            }
            set
            {
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.Reverse = value;
            }
        }

        /// <summary>
        /// Write-only. Fixes both the visible range and the full range of the X axis to run from 0
        /// to the value, with no side margins. The data then fills the axis exactly, and the chart
        /// cannot scroll or zoom past those limits.
        /// </summary>
        public Double MaxXValue
        {
            set
            {
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.VisualRange.Auto = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.VisualRange.SetMinMaxValues(0, value);
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.VisualRange.AutoSideMargins = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.VisualRange.SideMarginsValue = 0.0;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.WholeRange.Auto = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.WholeRange.SetMinMaxValues(0, value);
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.WholeRange.AutoSideMargins = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisX.WholeRange.SideMarginsValue = 0.0;
            }
        }

        /// <summary>
        /// Holds the last maximum passed to MaxYValue, for use by UpdateConstantLines. The value -1
        /// only means it has not been set yet.
        /// </summary>
        double _dMaxYValue = -1;
        public Double MaxYValue
        {
            set
            {
                // Stored before the ranges change because UpdateConstantLines, at the end of this
                // setter, reads the field rather than the axis.
                _dMaxYValue = value;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.VisualRange.Auto = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.VisualRange.SetMinMaxValues(0, value);
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.VisualRange.AutoSideMargins = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.VisualRange.SideMarginsValue = 0.0;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.WholeRange.Auto = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.WholeRange.SetMinMaxValues(0, value);
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.WholeRange.AutoSideMargins = false;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.WholeRange.SideMarginsValue = 0.0;
                // Rebuilds the custom gridlines for the new maximum, using whatever
                // YAxisGridlinesCount holds at this moment.
                UpdateConstantLines();
            }
        }

        /// <summary>
        /// Switches major and minor gridlines together. UpdateConstantLines turns only the major
        /// ones off.
        /// </summary>
        public bool YAxisGridlinesVisible
        {
            get
            {
                return ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Visible;
            }
            set
            {
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.Visible = value;
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.GridLines.MinorVisible = value;
            }
        }

        /// <summary>
        /// A value of -1 or 0 means no custom gridlines, and the chart keeps whatever the
        /// YAxisGridlinesVisible setting shows.
        /// </summary>
        long _lYAxisGridlinesCount = -1;
        public long YAxisGridlinesCount
        {
            get
            {
                return _lYAxisGridlinesCount;
            }
            set
            {
                _lYAxisGridlinesCount = value;
                // Hides the built-in gridlines at once, but the replacement constant lines appear
                // only on the next MaxYValue assignment.
                YAxisGridlinesVisible = false;
            }
        }

        /// <summary>
        /// The designer sets the default pattern to one decimal place.
        /// </summary>
        public String YAxisLabelTextPattern
        {
            get
            {
                return ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.Label.TextPattern;
            }
            set
            {
                ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY.Label.TextPattern = value;
            }
        }
        #endregion ICustomChart interface
    }
}
