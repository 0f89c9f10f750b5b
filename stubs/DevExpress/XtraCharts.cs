// Stand-in for the DevExpress control library (DevExpress.XtraCharts): a chart object model that the chart control draws itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Line, Spline, StepLine, Area, StepArea, Point, Pie, Doughnut }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum PaletteScaleMode { Repeat, Extrapolate }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum ElementSelectionMode { None, Single, Multiple, Extended }
    public enum PieSweepDirection { Clockwise, Counterclockwise }
    public enum AxisAlignment { Near, Far, Zero }

    public class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color, Color color2) : this(color) { }
        public PaletteEntry(Color color) { Color = color; }
        public Color Color { get; set; }
    }
    public class Palette : List<PaletteEntry>
    {
        public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries) : base(entries) { Name = name; }
        public string Name { get; }
    }
    public class PaletteRepository : Dictionary<string, Palette>
    {
        public new void Add(string name, Palette palette) => this[name] = palette;
    }

    public class RectangleFillStyle { public FillMode FillMode { get; set; } }
    public class BorderOptions
    {
        public DefaultBoolean Visibility { get; set; }
        public Color Color { get; set; }
        public int Thickness { get; set; } = 1;
    }
    public class LineStyle
    {
        public int Thickness { get; set; } = 2;
        public DashStyle DashStyle { get; set; }
        internal Pen Pen(Color c) => new Pen(c, Thickness) { DashStyle = DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : DashStyle == DashStyle.Dot ? System.Drawing.Drawing2D.DashStyle.Dot : System.Drawing.Drawing2D.DashStyle.Solid };
    }
    public class TextElement
    {
        public string Text { get; set; } = "";
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public bool Visible { get; set; } = true;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }
    public class ChartTitle : TextElement { public ChartTitle() { Visibility = DefaultBoolean.True; } }
    public class EmptyChartText : TextElement { }

    public class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
    }
    public class LineSeriesView : SeriesViewBase
    {
        public LineStyle LineStyle { get; } = new LineStyle();
    }
    public class SplineSeriesView : LineSeriesView { }
    public class StepLineSeriesView : LineSeriesView { }
    public class AreaSeriesView : SeriesViewBase
    {
        public int Transparency { get; set; } = 135;
        public BorderOptions Border { get; } = new BorderOptions();
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
    }
    public class StepAreaSeriesView : AreaSeriesView { }
    public class SideBySideBarSeriesView : SeriesViewBase
    {
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
        public double BarWidth { get; set; } = 0.6;
    }
    public class PointSeriesView : SeriesViewBase { }
    public class PieSeriesView : SeriesViewBase
    {
        public PieSweepDirection SweepDirection { get; set; }
        public int Rotation { get; set; }
        public BorderOptions Border { get; } = new BorderOptions();
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
    }
    public class DoughnutSeriesView : PieSeriesView { public int HoleRadiusPercent { get; set; } = 60; }

    public class SeriesPoint
    {
        public SeriesPoint(string argument, double[] values) { Argument = argument; Values = values; double.TryParse(argument, NumberStyles.Any, CultureInfo.InvariantCulture, out var n); NumericalArgument = n; }
        public SeriesPoint(double argument, double[] values) { NumericalArgument = argument; Argument = argument.ToString(CultureInfo.CurrentCulture); Values = values; }
        public SeriesPoint(object argument, params double[] values) : this(Convert.ToString(argument, CultureInfo.CurrentCulture), values) { if (!(argument is string)) NumericalArgument = Convert.ToDouble(argument); }
        public string Argument { get; set; }
        public double NumericalArgument { get; set; }
        public double[] Values { get; set; }
        public Color Color { get; set; }
        public object Tag { get; set; }
    }
    public class SeriesPointCollection : List<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points) => base.AddRange(points);
    }

    public class SeriesLabel
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public string TextPattern { get; set; } = "{V}";
    }

    /// <summary>A named set of points drawn with one view.</summary>
    public class Series : ChartElement, IDisposable
    {
        SeriesViewBase view;
        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType) { Name = name; view = CreateView(viewType); }
        internal static SeriesViewBase CreateView(ViewType t) =>
            t == ViewType.Line ? new LineSeriesView() : t == ViewType.Spline ? new SplineSeriesView() : t == ViewType.StepLine ? new StepLineSeriesView() :
            t == ViewType.StepArea ? new StepAreaSeriesView() : t == ViewType.Area ? new AreaSeriesView() : t == ViewType.Point ? new PointSeriesView() :
            t == ViewType.Doughnut ? new DoughnutSeriesView() : t == ViewType.Pie ? new PieSeriesView() : (SeriesViewBase)new SideBySideBarSeriesView();
        public string Name { get; set; }
        public SeriesViewBase View { get => view; set => view = value ?? new SideBySideBarSeriesView(); }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public DefaultBoolean LabelsVisibility { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string ToolTipPointPattern { get; set; }
        public SeriesLabel Label { get; } = new SeriesLabel();
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
        public object Tag { get; set; }
        /// <summary>Replaces the points with one per row of the table.</summary>
        public void BindToData(DataTable table, string argumentMember, params string[] valueMembers)
        {
            ArgumentDataMember = argumentMember; ValueDataMembers.Clear(); ValueDataMembers.AddRange(valueMembers);
            Points.Clear();
            foreach (DataRow r in table.Rows)
            {
                var vals = valueMembers.Select(v => r[v] is DBNull ? 0 : Convert.ToDouble(r[v])).ToArray();
                var a = r[argumentMember];
                Points.Add(a is string s ? new SeriesPoint(s, vals) : new SeriesPoint(a, vals));
            }
        }
        internal bool Qualitative => ArgumentScaleType == ScaleType.Qualitative || ArgumentScaleType == ScaleType.Auto && Points.Any(p => !double.TryParse(p.Argument, out _));
        public void Dispose() { }
    }
    public class SeriesCollection : List<Series>
    {
        internal Action Changed;
        public new void Add(Series s) { base.Add(s); Changed?.Invoke(); }
        public void AddRange(Series[] s) { base.AddRange(s); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
        public new void RemoveAt(int i) { base.RemoveAt(i); Changed?.Invoke(); }
        public new bool Remove(Series s) { var r = base.Remove(s); Changed?.Invoke(); return r; }
    }

    public class AxisRange
    {
        internal double? Min, Max;
        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;
        public double SideMarginsValue { get; set; }
        public object MinValue { get => Min; set { Min = Convert.ToDouble(value); Auto = false; } }
        public object MaxValue { get => Max; set { Max = Convert.ToDouble(value); Auto = false; } }
        public void SetMinMaxValues(object min, object max) { Min = Convert.ToDouble(min); Max = Convert.ToDouble(max); Auto = false; }
    }
    public class Tickmarks { public bool Visible { get; set; } = true; public bool MinorVisible { get; set; } }
    public class GridLines { public bool Visible { get; set; } public bool MinorVisible { get; set; } public Color Color { get; set; } = Color.Gainsboro; }
    public class AxisLabel
    {
        public string TextPattern { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class AxisTitle : TextElement { }
    public class ConstantLine : ChartElement
    {
        public ConstantLine() { }
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool ShowBehind { get; set; }
        public Color Color { get; set; } = Color.Gray;
        public LineStyle LineStyle { get; } = new LineStyle { Thickness = 1 };
    }
    public class CustomAxisLabel : ChartElement
    {
        public CustomAxisLabel() { }
        public CustomAxisLabel(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public Color TextColor { get; set; }
    }
    public class ChartElementCollection<T> : List<T> { public void AddRange(T[] items) => base.AddRange(items); }

    public class Axis2D : ChartElement
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public Color Color { get; set; } = Color.Gray;
        public bool Reverse { get; set; }
        public bool Logarithmic { get; set; }
        public AxisAlignment Alignment { get; set; }
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public AxisLabel Label { get; } = new AxisLabel();
        public AxisTitle Title { get; } = new AxisTitle();
        public GridLines GridLines { get; } = new GridLines();
        public ChartElementCollection<ConstantLine> ConstantLines { get; } = new ChartElementCollection<ConstantLine>();
        public ChartElementCollection<CustomAxisLabel> CustomLabels { get; } = new ChartElementCollection<CustomAxisLabel>();
        public AxisRange VisualRange { get; } = new AxisRange();
        public AxisRange WholeRange { get; } = new AxisRange();
        public string VisibleInPanesSerializable { get; set; }
    }
    public class AxisX : Axis2D { }
    public class AxisY : Axis2D { public AxisY() { GridLines.Visible = true; } }

    public class XYDiagramPaneBase : ChartElement
    {
        public Color BackColor { get; set; }
        public bool BorderVisible { get; set; } = true;
        public Color BorderColor { get; set; } = Color.Gray;
    }
    public class XYDiagramDefaultPane : XYDiagramPaneBase { }
    public class Diagram : ChartElement { }
    public class SimpleDiagram : Diagram { }
    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYZooming { get; set; }
    }

    public class RectangleIndents
    {
        public int Left { get; set; } = 2;
        public int Top { get; set; } = 2;
        public int Right { get; set; } = 2;
        public int Bottom { get; set; } = 2;
        public int Horizontal => Left + Right;
        public int Vertical => Top + Bottom;
    }

    public class LegendTitle : TextElement { public LegendTitle() { Visible = false; } }
    public class Legend : ChartElement
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public string Name { get; set; } = "Default Legend";
        public Font Font { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public BorderOptions Border { get; } = new BorderOptions();
        public LegendDirection Direction { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public int HorizontalIndent { get; set; } = 4;
        public Size MarkerSize { get; set; } = new Size(16, 12);
        public RectangleIndents Padding { get; } = new RectangleIndents();
        public LegendTitle Title { get; } = new LegendTitle();
    }

    public class SeriesTemplate
    {
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
        public string CrosshairLabelPattern { get; set; }
    }
    public class CrosshairOptions { public bool ShowArgumentLine { get; set; } }

    public class DrawOptions { public Color Color { get; set; } }
    public class CustomDrawSeriesEventArgs : EventArgs
    {
        internal CustomDrawSeriesEventArgs(Series s, Color c, string legend) { Series = s; SeriesDrawOptions = new DrawOptions { Color = c }; LegendText = legend; }
        public Series Series { get; }
        public DrawOptions SeriesDrawOptions { get; }
        public string LegendText { get; set; }
        public Image LegendMarkerImage { get; set; }
        public Size LegendMarkerSize { get; set; }
        public bool DisposeLegendMarkerImage { get; set; }
    }
    public delegate void CustomDrawSeriesEventHandler(object sender, CustomDrawSeriesEventArgs e);
    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        internal CustomDrawSeriesPointEventArgs(Series s, SeriesPoint p, Color c, string label) { Series = s; SeriesPoint = p; SeriesDrawOptions = new DrawOptions { Color = c }; LabelText = label; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public DrawOptions SeriesDrawOptions { get; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
    public class AxisLabelItem
    {
        public Axis2D Axis { get; internal set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public object AxisValue { get; internal set; }
    }
    public class CustomDrawAxisLabelEventArgs : EventArgs { public AxisLabelItem Item { get; internal set; } }
    public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);
    public class CrosshairElementBase { public bool Visible { get; set; } = true; }
    public class CrosshairElementGroup { public CrosshairElementBase HeaderElement { get; } = new CrosshairElementBase(); }
    public class CustomDrawCrosshairEventArgs : EventArgs { public List<CrosshairElementGroup> CrosshairElementGroups { get; } = new List<CrosshairElementGroup>(); }
    public delegate void CustomDrawCrosshairEventHandler(object sender, CustomDrawCrosshairEventArgs e);
    public class ChartHitInfo { public object HitObject { get; internal set; } public Series Series => HitObject as Series; }
    public class HotTrackEventArgs : EventArgs
    {
        internal HotTrackEventArgs(object o) { HitInfo = new ChartHitInfo { HitObject = o }; }
        public ChartHitInfo HitInfo { get; }
        public object Object => HitInfo.HitObject;
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    /// <summary>Draws its series (bars, lines, splines, step areas, doughnuts) with axes, titles and a legend.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] DefaultColors = { Color.FromArgb(91, 155, 213), Color.FromArgb(237, 125, 49), Color.FromArgb(165, 165, 165), Color.FromArgb(255, 192, 0), Color.FromArgb(68, 114, 196), Color.FromArgb(112, 173, 71) };
        Diagram diagram; object hot; object dataSource;
        readonly List<Tuple<Series, GraphicsPath>> hits = new List<Tuple<Series, GraphicsPath>>();
        public ChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White; Series.Changed = Invalidate;
        }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public string SeriesDataMember { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; RefreshData(); } }
        public Diagram Diagram
        {
            get => diagram ?? (diagram = Series.Any(s => s.View is PieSeriesView) ? new SimpleDiagram() : (Diagram)new XYDiagram());
            set { diagram = value; Invalidate(); }
        }
        public Legend Legend { get; } = new Legend();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public DefaultBoolean CrosshairEnabled { get; set; }
        public string PaletteName { get; set; } = "";
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public PaletteRepository IndicatorsPaletteRepository { get; } = new PaletteRepository();
        public ChartElementCollection<ChartTitle> Titles { get; } = new ChartElementCollection<ChartTitle>();
        public EmptyChartText EmptyChartText { get; } = new EmptyChartText();
        public ElementSelectionMode SelectionMode { get; set; }
        public event CustomDrawSeriesEventHandler CustomDrawSeries;
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;
        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;
        public event HotTrackEventHandler ObjectHotTracked, ObjectSelected;
        public void BeginInit() { }
        public void EndInit() { }

        public PaletteEntry[] GetPaletteEntries(int count)
        {
            var p = PaletteRepository.TryGetValue(PaletteName ?? "", out var pal) && pal.Count > 0 ? pal : null;
            return Enumerable.Range(0, count).Select(i => p != null ? p[i % p.Count] : new PaletteEntry(DefaultColors[i % DefaultColors.Length])).ToArray();
        }

        /// <summary>Rebuilds the series from DataSource (a DataTable, or a list of objects read as a table of their properties) when a series template and members are set.</summary>
        public void RefreshData()
        {
            var t = dataSource as DataTable ?? ToTable(dataSource as System.Collections.IEnumerable);
            if (t != null && SeriesTemplate.ArgumentDataMember != null && SeriesTemplate.ValueDataMembers.Count > 0)
            {
                Series.Clear();
                var groups = string.IsNullOrEmpty(SeriesDataMember) ? new[] { t.Rows.Cast<DataRow>().GroupBy(r => "").First() } : t.Rows.Cast<DataRow>().GroupBy(r => Convert.ToString(r[SeriesDataMember])).ToArray();
                foreach (var g in groups)
                {
                    var part = t.Clone(); foreach (var r in g) part.ImportRow(r);
                    var s = new Series(g.Key, ViewType.Bar) { View = SeriesTemplate.View };
                    s.BindToData(part, SeriesTemplate.ArgumentDataMember, SeriesTemplate.ValueDataMembers.ToArray());
                    Series.Add(s);
                }
            }
            Invalidate();
        }

        static DataTable ToTable(System.Collections.IEnumerable items)
        {
            if (items == null) return null;
            var t = new DataTable();
            foreach (var o in items)
            {
                var ps = o.GetType().GetProperties();
                if (t.Columns.Count == 0) foreach (var p in ps) t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                t.Rows.Add(ps.Select(p => p.GetValue(o) ?? DBNull.Value).ToArray());
            }
            return t;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object o = hits.LastOrDefault(h => h.Item2.IsVisible(e.Location) || h.Item2.IsOutlineVisible(e.Location, new Pen(Color.Black, 6)))?.Item1 ?? (object)Diagram;
            if (o == hot) return;
            var a = new HotTrackEventArgs(o); ObjectHotTracked?.Invoke(this, a);
            hot = a.Cancel ? null : o;
        }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (hot != null) { hot = null; ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(null)); } }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); if (hot != null && SelectionMode != ElementSelectionMode.None) ObjectSelected?.Invoke(this, new HotTrackEventArgs(hot)); }

        Color SeriesColor(int i, Series s) => s.View.Color.IsEmpty ? GetPaletteEntries(i + 1)[i].Color : s.View.Color;

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var h in hits) h.Item2.Dispose();
            hits.Clear();
            if (BackColor.A < 255 && Parent != null) g.Clear(Parent.BackColor);
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, ClientRectangle);
            var font = Font; var area = new Rectangle(4, 4, Width - 8, Height - 8);
            foreach (var t in Titles.Where(t => t.Visibility != DefaultBoolean.False && !string.IsNullOrEmpty(t.Text)))
            {
                var f = t.Font ?? new Font(font.FontFamily, font.Size + 4); int h = TextRenderer.MeasureText(t.Text, f).Height;
                TextRenderer.DrawText(g, t.Text, f, new Rectangle(area.X, area.Y, area.Width, h), Fore(t.TextColor), TextFormatFlags.HorizontalCenter);
                area.Y += h; area.Height -= h;
            }
            var visible = Series.Where(s => s.Visible).ToList();
            var drawn = visible.Select((s, i) => { var a = new CustomDrawSeriesEventArgs(s, SeriesColor(Series.IndexOf(s), s), s.Name); CustomDrawSeries?.Invoke(this, a); return a; }).ToList();
            if (Legend.Visibility != DefaultBoolean.False) area = DrawLegend(g, area, drawn);
            if (visible.All(s => s.Points.Count == 0) && !string.IsNullOrEmpty(EmptyChartText.Text))
                TextRenderer.DrawText(g, EmptyChartText.Text, font, area, Fore(EmptyChartText.TextColor), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (Diagram is XYDiagram xy) DrawXY(g, area, xy, drawn);
            else foreach (var d in drawn) DrawPie(g, area, d);
            if (BorderOptions.Visibility != DefaultBoolean.False && !BorderOptions.Color.IsEmpty) using (var p = new Pen(BorderOptions.Color)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        Color Fore(Color c) => c.IsEmpty ? ForeColor : c;

        Rectangle DrawLegend(Graphics g, Rectangle area, List<CustomDrawSeriesEventArgs> drawn)
        {
            var items = new List<Tuple<string, Color, Image>>();
            foreach (var d in drawn)
                if (d.Series.View is PieSeriesView) items.AddRange(d.Series.Points.Select((p, i) => Tuple.Create(p.Argument, p.Color.IsEmpty ? GetPaletteEntries(i + 1)[i].Color : p.Color, (Image)null)));
                else if (d.Series.ShowInLegend) items.Add(Tuple.Create(d.LegendText, d.SeriesDrawOptions.Color, d.LegendMarkerImage));
            if (Diagram is XYDiagram xy) items.AddRange(xy.AxisY.ConstantLines.Concat(xy.AxisX.ConstantLines).Where(c => c.ShowInLegend).Select(c => Tuple.Create(c.Name, c.Color, (Image)null)));
            if (items.Count == 0 || Legend.Visibility == DefaultBoolean.Default && items.Count < 2 && drawn.All(d => !(d.Series.View is PieSeriesView))) return area;
            var f = Legend.Font ?? Font; var m = Legend.MarkerSize; int lineH = Math.Max(m.Height, f.Height) + 2;
            var sizes = items.Select(i => TextRenderer.MeasureText(i.Item1 ?? "", f).Width + m.Width + Legend.HorizontalIndent + 8).ToList();
            bool horizontal = Legend.Direction == LegendDirection.LeftToRight || Legend.Direction == LegendDirection.RightToLeft;
            int w = horizontal ? Math.Min(area.Width, sizes.Sum()) : sizes.Max() + Legend.Padding.Horizontal, h = horizontal ? lineH + Legend.Padding.Vertical : lineH * items.Count + Legend.Padding.Vertical;
            bool bottom = Legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside || Legend.AlignmentVertical == LegendAlignmentVertical.Bottom;
            int x = Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Center ? area.X + (area.Width - w) / 2 : Legend.AlignmentHorizontal <= LegendAlignmentHorizontal.LeftOutside ? area.X : area.Right - w;
            int y = bottom ? area.Bottom - h : area.Y;
            if (!Legend.BackColor.IsEmpty && Legend.BackColor.A > 0) using (var b = new SolidBrush(Legend.BackColor)) g.FillRectangle(b, x, y, w, h);
            int cx = x + Legend.Padding.Left, cy = y + Legend.Padding.Top;
            for (int i = 0; i < items.Count; i++)
            {
                var mr = new Rectangle(cx, cy + (lineH - m.Height) / 2, m.Width, m.Height);
                if (items[i].Item3 != null) g.DrawImage(items[i].Item3, mr); else using (var b = new SolidBrush(items[i].Item2)) g.FillRectangle(b, mr);
                TextRenderer.DrawText(g, items[i].Item1 ?? "", f, new Point(mr.Right + Legend.HorizontalIndent, cy + (lineH - f.Height) / 2), Fore(Legend.TextColor));
                if (horizontal) cx += sizes[i]; else cy += lineH;
            }
            if (Legend.Border.Visibility == DefaultBoolean.True) g.DrawRectangle(Pens.Gray, x, y, w - 1, h - 1);
            if (bottom) area.Height -= h + 4;
            else if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.RightOutside) area.Width -= w + 4;
            else if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.LeftOutside) { area.X += w + 4; area.Width -= w + 4; }
            return area;
        }

        string AxisText(Axis2D axis, double v, string dflt)
        {
            var pat = axis.Label.TextPattern;
            string text = string.IsNullOrEmpty(pat) ? dflt : Regex.Replace(pat, "\\{[VA](:([^}]*))?\\}", m => m.Groups[2].Success ? v.ToString(m.Groups[2].Value) : dflt);
            var a = new CustomDrawAxisLabelEventArgs { Item = new AxisLabelItem { Axis = axis, Text = text, TextColor = axis.Label.TextColor, AxisValue = v } };
            CustomDrawAxisLabel?.Invoke(this, a);
            return a.Item.Text;
        }

        static void Range(Axis2D axis, IEnumerable<double> values, bool fromZero, out double min, out double max)
        {
            var r = !axis.VisualRange.Auto && axis.VisualRange.Min.HasValue ? axis.VisualRange : !axis.WholeRange.Auto && axis.WholeRange.Min.HasValue ? axis.WholeRange : null;
            var list = values.ToList();
            min = r?.Min ?? (list.Count == 0 ? 0 : list.Min()); max = r?.Max ?? (list.Count == 0 ? 1 : list.Max());
            if (r == null && fromZero) { min = Math.Min(0, min); max = Math.Max(0, max); }
            if (max <= min) max = min + 1;
        }

        void DrawXY(Graphics g, Rectangle area, XYDiagram xy, List<CustomDrawSeriesEventArgs> drawn)
        {
            var f = Font; bool qual = drawn.Any(d => d.Series.Qualitative);
            var args = qual ? drawn.SelectMany(d => d.Series.Points.Select(p => p.Argument)).Distinct().ToList() : new List<string>();
            Func<SeriesPoint, double> argOf = p => qual ? args.IndexOf(p.Argument) : p.NumericalArgument;
            Func<double, double> yv = v => xy.AxisY.Logarithmic ? Math.Log10(Math.Max(v, 1e-9)) : v;
            var pts = drawn.SelectMany(d => d.Series.Points).ToList();
            Range(xy.AxisX, qual ? new[] { -0.5, args.Count - 0.5 } : pts.Select(argOf), false, out double x0, out double x1);
            Range(xy.AxisY, pts.Select(p => yv(p.Values.Length > 0 ? p.Values[0] : 0)).Concat(xy.AxisY.ConstantLines.Select(c => yv(Convert.ToDouble(c.AxisValue)))), true, out double y0, out double y1);
            bool showY = xy.AxisY.Visibility != DefaultBoolean.False, showX = xy.AxisX.Visibility != DefaultBoolean.False;
            int left = showY ? TextRenderer.MeasureText(AxisText(xy.AxisY, y1, Fmt(y1)), f).Width + 6 : 0;
            var titleY = xy.AxisY.Title; var titleX = xy.AxisX.Title;
            if (titleY.Visibility == DefaultBoolean.True) left += (titleY.Font ?? f).Height + 2;
            int bottom = (showX ? f.Height + 6 : 0) + (titleX.Visibility == DefaultBoolean.True ? (titleX.Font ?? f).Height + 2 : 0);
            var plot = xy.AxisY.Alignment == AxisAlignment.Far ? new Rectangle(area.X + 4, area.Y + f.Height / 2, area.Width - left - 8, area.Height - bottom - f.Height / 2)
                                                             : new Rectangle(area.X + left, area.Y + f.Height / 2, area.Width - left - 8, area.Height - bottom - f.Height / 2);
            if (plot.Width < 4 || plot.Height < 4) return;
            Func<double, float> X = v => plot.X + (float)((xy.AxisX.Reverse ? x1 - v : v - x0) / (x1 - x0) * plot.Width);
            Func<double, float> Y = v => plot.Bottom - (float)((xy.AxisY.Reverse ? y1 - yv(v) : yv(v) - y0) / (y1 - y0) * plot.Height);
            if (!xy.DefaultPane.BackColor.IsEmpty && xy.DefaultPane.BackColor.A > 0) using (var b = new SolidBrush(xy.DefaultPane.BackColor)) g.FillRectangle(b, plot);
            using (var grid = new Pen(xy.AxisY.GridLines.Color))
            using (var tb = new SolidBrush(Fore(xy.AxisY.Label.TextColor)))
                for (int i = 0; i <= 5; i++)
                {
                    double v = y0 + (y1 - y0) * i / 5; float py = plot.Bottom - plot.Height * i / 5f;
                    double real = xy.AxisY.Logarithmic ? Math.Pow(10, v) : v;
                    if (xy.AxisY.GridLines.Visible) g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    if (showY && xy.AxisY.Label.Visible)
                    {
                        var s = AxisText(xy.AxisY, real, Fmt(real)); var sz = g.MeasureString(s, f);
                        g.DrawString(s, f, tb, xy.AxisY.Alignment == AxisAlignment.Far ? plot.Right + 3 : plot.Left - sz.Width - 3, py - sz.Height / 2);
                    }
                }
            foreach (var c in xy.AxisY.ConstantLines.Where(c => c.ShowBehind)) DrawConstant(g, c, plot, Y(Convert.ToDouble(c.AxisValue)));
            int si = 0;
            foreach (var d in drawn)
            {
                var s = d.Series; var color = d.SeriesDrawOptions.Color; var path = new GraphicsPath();
                var ordered = s.Points.OrderBy(argOf).ToList();
                var ps = ordered.Select(p => new PointF(X(argOf(p)), Y(p.Values.Length > 0 ? p.Values[0] : 0))).ToArray();
                if (s.View is SideBySideBarSeriesView bar)
                {
                    float slot = plot.Width / (float)Math.Max(1, qual ? args.Count : ordered.Count) * (float)bar.BarWidth, bw = slot / drawn.Count;
                    for (int i = 0; i < ordered.Count; i++)
                    {
                        var pe = PointArgs(s, ordered[i], color);
                        var r = RectangleF.FromLTRB(ps[i].X - slot / 2 + bw * si, Math.Min(ps[i].Y, Y(0)), ps[i].X - slot / 2 + bw * (si + 1), Math.Max(ps[i].Y, Y(0)));
                        using (var b = new SolidBrush(pe.SeriesDrawOptions.Color)) g.FillRectangle(b, r);
                        path.AddRectangle(r);
                    }
                }
                else if (ps.Length > 1)
                {
                    PointF[] line = ps;
                    if (s.View is StepAreaSeriesView || s.View is StepLineSeriesView)
                        line = ps.SelectMany((p, i) => i == 0 ? new[] { p } : new[] { new PointF(p.X, ps[i - 1].Y), p }).ToArray();
                    if (s.View is AreaSeriesView area2)
                    {
                        var poly = line.Concat(new[] { new PointF(line.Last().X, Y(Math.Max(0, y0))), new PointF(line[0].X, Y(Math.Max(0, y0))) }).ToArray();
                        using (var b = new SolidBrush(Color.FromArgb(255 - area2.Transparency, color))) g.FillPolygon(b, poly);
                        using (var p = new Pen(area2.Border.Color.IsEmpty ? color : area2.Border.Color, area2.Border.Thickness)) g.DrawLines(p, line);
                        path.AddPolygon(poly);
                    }
                    else
                    {
                        using (var p = (s.View as LineSeriesView)?.LineStyle.Pen(color) ?? new Pen(color, 2))
                            if (s.View is SplineSeriesView) g.DrawCurve(p, line); else g.DrawLines(p, line);
                        path.AddLines(line);
                    }
                }
                for (int i = 0; i < ordered.Count; i++)
                {
                    var pe = s.View is SideBySideBarSeriesView ? null : PointArgs(s, ordered[i], color);
                    if (s.View is PointSeriesView) using (var b = new SolidBrush(pe.SeriesDrawOptions.Color)) g.FillEllipse(b, ps[i].X - 3, ps[i].Y - 3, 6, 6);
                    if (pe != null && s.LabelsVisibility == DefaultBoolean.True && !string.IsNullOrEmpty(pe.LabelText))
                        TextRenderer.DrawText(g, pe.LabelText, s.Label.Font ?? f, new Point((int)ps[i].X - TextRenderer.MeasureText(pe.LabelText, s.Label.Font ?? f).Width / 2, (int)ps[i].Y - f.Height - 2), s.Label.TextColor.IsEmpty ? color : s.Label.TextColor);
                }
                hits.Add(Tuple.Create(s, path)); si++;
            }
            foreach (var c in xy.AxisY.ConstantLines.Where(c => !c.ShowBehind)) DrawConstant(g, c, plot, Y(Convert.ToDouble(c.AxisValue)));
            using (var axis = new Pen(xy.AxisX.Color)) if (showX) g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            using (var axis = new Pen(xy.AxisY.Color)) if (showY) { float ax = xy.AxisY.Alignment == AxisAlignment.Far ? plot.Right : plot.Left; g.DrawLine(axis, ax, plot.Top, ax, plot.Bottom); }
            if (showX && xy.AxisX.Label.Visible)
            {
                var labels = xy.AxisX.CustomLabels.Count > 0 ? xy.AxisX.CustomLabels.Select(c => Tuple.Create(Convert.ToDouble(c.AxisValue), c.Name, c.TextColor))
                    : qual ? args.Select((a, i) => Tuple.Create((double)i, a, Color.Empty)) : Enumerable.Range(0, 6).Select(i => x0 + (x1 - x0) * i / 5).Select(v => Tuple.Create(v, Fmt(v), Color.Empty));
                foreach (var l in labels)
                {
                    var s = xy.AxisX.CustomLabels.Count > 0 ? l.Item2 : AxisText(xy.AxisX, l.Item1, l.Item2); var w = TextRenderer.MeasureText(s, f).Width;
                    TextRenderer.DrawText(g, s, f, new Point((int)X(l.Item1) - w / 2, plot.Bottom + 3), l.Item3.IsEmpty ? Fore(xy.AxisX.Label.TextColor) : l.Item3);
                }
            }
            if (titleX.Visibility == DefaultBoolean.True) TextRenderer.DrawText(g, titleX.Text, titleX.Font ?? f, new Rectangle(plot.Left, area.Bottom - (titleX.Font ?? f).Height, plot.Width, (titleX.Font ?? f).Height), Fore(titleX.TextColor), TextFormatFlags.HorizontalCenter);
            if (titleY.Visibility == DefaultBoolean.True)
            {
                var st = g.Save(); g.TranslateTransform(area.X, plot.Top + plot.Height / 2f); g.RotateTransform(-90);
                var sz = g.MeasureString(titleY.Text, titleY.Font ?? f);
                using (var b = new SolidBrush(Fore(titleY.TextColor))) g.DrawString(titleY.Text, titleY.Font ?? f, b, -sz.Width / 2, 0);
                g.Restore(st);
            }
            if (xy.DefaultPane.BorderVisible) using (var p = new Pen(xy.DefaultPane.BorderColor)) g.DrawRectangle(p, plot);
        }

        CustomDrawSeriesPointEventArgs PointArgs(Series s, SeriesPoint p, Color c)
        {
            string v = p.Values.Length > 0 ? Fmt(p.Values[0]) : "";
            var a = new CustomDrawSeriesPointEventArgs(s, p, p.Color.IsEmpty ? c : p.Color, (s.Label.TextPattern ?? "{V}").Replace("{S}", s.Name).Replace("{A}", p.Argument).Replace("{V}", v));
            CustomDrawSeriesPoint?.Invoke(this, a);
            return a;
        }

        static string Fmt(double v) => Math.Abs(v - Math.Round(v)) < 1e-9 ? Math.Round(v).ToString(CultureInfo.CurrentCulture) : v.ToString("0.##", CultureInfo.CurrentCulture);

        static void DrawConstant(Graphics g, ConstantLine c, Rectangle plot, float y)
        {
            if (y < plot.Top || y > plot.Bottom) return;
            using (var p = c.LineStyle.Pen(c.Color)) g.DrawLine(p, plot.Left, y, plot.Right, y);
        }

        void DrawPie(Graphics g, Rectangle area, CustomDrawSeriesEventArgs d)
        {
            var s = d.Series; var view = s.View as PieSeriesView; if (view == null) return;
            double total = s.Points.Sum(p => Math.Max(0, p.Values.Length > 0 ? p.Values[0] : 0));
            int size = Math.Min(area.Width, area.Height) - 4; if (size < 4 || total <= 0) return;
            var r = new Rectangle(area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
            float start = view.Rotation - 90, dir = view.SweepDirection == PieSweepDirection.Counterclockwise ? -1 : 1;
            var path = new GraphicsPath();
            for (int i = 0; i < s.Points.Count; i++)
            {
                var p = s.Points[i]; float sweep = (float)(Math.Max(0, p.Values.Length > 0 ? p.Values[0] : 0) / total * 360) * dir;
                var pe = PointArgs(s, p, p.Color.IsEmpty ? GetPaletteEntries(i + 1)[i].Color : p.Color);
                if (Math.Abs(sweep) > 0.01f) using (var b = new SolidBrush(pe.SeriesDrawOptions.Color)) g.FillPie(b, r, start, sweep);
                start += sweep;
            }
            path.AddEllipse(r); hits.Add(Tuple.Create(s, path));
            if (view is DoughnutSeriesView dn)
            {
                int hole = size * dn.HoleRadiusPercent / 100;
                using (var b = new SolidBrush(BackColor.A == 0 && Parent != null ? Parent.BackColor : BackColor)) g.FillEllipse(b, r.X + (size - hole) / 2, r.Y + (size - hole) / 2, hole, hole);
            }
        }
    }
}

namespace DevExpress.XtraCharts.Native { internal class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Designer { internal class NamespaceMarker { } }
