// Stand-in for the DevExpress control library (DevExpress.XtraGauges*, DevExpress.XtraLayout*): a gauge draws its scale and needle, a layout control places items in a table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public class BrushObject { public virtual Color Color => Color.Black; }
    /// <summary>A solid brush given as "Color:#RRGGBB" (or a colour name).</summary>
    public class SolidBrushObject : BrushObject
    {
        readonly Color color;
        public SolidBrushObject(string data) { var s = data.StartsWith("Color:") ? data.Substring(6) : data; color = ColorTranslator.FromHtml(s); }
        public override Color Color => color;
    }
    public class TextAppearance
    {
        public Font Font { get; set; }
        public BrushObject TextBrush { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum BackgroundLayerShapeType { CircularFull, CircularHalf, CircularQuarter1, CircularQuarter2 }
    public enum NeedleShapeType { CircularFull, Triangular1, Triangular2 }
    public enum TickmarkShapeType { Default, Rectangular5, Special }
    public enum LabelOrientation { Default, Radial, Tangent, LeftToRight, Rotate90, Rotate270 }

    public class Tickmark
    {
        public bool AllowTickOverlap { get; set; }
        public string FormatString { get; set; } = "{0}";
        public float ShapeOffset { get; set; }
        public TickmarkShapeType ShapeType { get; set; }
        public float TextOffset { get; set; }
        public LabelOrientation TextOrientation { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent
    {
        float value;
        internal Action Changed;
        public string Name { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public float Value { get => value; set { this.value = value; Changed?.Invoke(); } }
        public float StartAngle { get; set; } = -240;
        public float EndAngle { get; set; } = 60;
        public int MajorTickCount { get; set; } = 11;
        public int MinorTickCount { get; set; } = 4;
        public Tickmark MajorTickmark { get; } = new Tickmark();
        public Tickmark MinorTickmark { get; } = new Tickmark();
        public TextAppearance AppearanceTickmarkText { get; } = new TextAppearance();
    }
    public class ArcScaleBackgroundLayerComponent
    {
        public string Name { get; set; }
        public ArcScaleComponent ArcScale { get; set; }
        public PointF2D ScaleCenterPos { get; set; } = new PointF2D(0.5f, 0.5f);
        public BackgroundLayerShapeType ShapeType { get; set; }
        public SizeF Size { get; set; }
        public int ZOrder { get; set; }
    }
    public class ArcScaleNeedleComponent
    {
        public string Name { get; set; }
        public ArcScaleComponent ArcScale { get; set; }
        public NeedleShapeType ShapeType { get; set; }
    }

    /// <summary>A round gauge: its first scale's arc with major ticks and labels, and a needle at the scale's value.</summary>
    public class CircularGauge
    {
        internal Control Owner;
        public List<ArcScaleComponent> Scales { get; } = new List<ArcScaleComponent>();
        public List<ArcScaleBackgroundLayerComponent> BackgroundLayers { get; } = new List<ArcScaleBackgroundLayerComponent>();
        public List<ArcScaleNeedleComponent> Needles { get; } = new List<ArcScaleNeedleComponent>();
        public DefaultBoolean AutoSize { get; set; }
        public void AddDefaultElements()
        {
            var s = new ArcScaleComponent { Name = "scale1", Changed = () => Owner?.Invalidate() };
            Scales.Add(s);
            BackgroundLayers.Add(new ArcScaleBackgroundLayerComponent { Name = "bg1", ArcScale = s });
            Needles.Add(new ArcScaleNeedleComponent { Name = "needle1", ArcScale = s });
        }
        internal void Draw(Graphics g, Rectangle r, Color fore)
        {
            var s = Scales.FirstOrDefault(); if (s == null || r.Width < 8 || r.Height < 8) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var bg = BackgroundLayers.FirstOrDefault();
            var c = new PointF(r.X + r.Width * (bg?.ScaleCenterPos.X ?? 0.5f), r.Y + r.Height * (bg?.ScaleCenterPos.Y ?? 0.5f));
            float rad = Math.Min(Math.Min(c.X - r.X, r.Right - c.X), Math.Max(c.Y - r.Y, 8)) - 4; if (rad < 4) return;
            float span = s.EndAngle - s.StartAngle, range = Math.Max(1e-6f, s.MaxValue - s.MinValue);
            using (var p = new Pen(fore, 3)) g.DrawArc(p, c.X - rad, c.Y - rad, 2 * rad, 2 * rad, s.StartAngle, span);
            var font = s.AppearanceTickmarkText.Font ?? Control.DefaultFont;
            using (var tb = new SolidBrush(s.AppearanceTickmarkText.TextBrush?.Color ?? fore))
                for (int i = 0; i < Math.Max(2, s.MajorTickCount); i++)
                {
                    double a = (s.StartAngle + span * i / (Math.Max(2, s.MajorTickCount) - 1)) * Math.PI / 180;
                    var o = new PointF(c.X + (float)Math.Cos(a) * rad, c.Y + (float)Math.Sin(a) * rad);
                    var n = new PointF(c.X + (float)Math.Cos(a) * (rad - 8), c.Y + (float)Math.Sin(a) * (rad - 8));
                    using (var p = new Pen(fore, 2)) g.DrawLine(p, o, n);
                    var text = string.Format(CultureInfo.CurrentCulture, s.MajorTickmark.FormatString ?? "{0}", s.MinValue + range * i / (Math.Max(2, s.MajorTickCount) - 1));
                    var sz = g.MeasureString(text, font);
                    g.DrawString(text, font, tb, c.X + (float)Math.Cos(a) * (rad - 12 - sz.Width / 2) - sz.Width / 2, c.Y + (float)Math.Sin(a) * (rad - 12 - sz.Height / 2) - sz.Height / 2);
                }
            double va = (s.StartAngle + span * (Math.Min(Math.Max(s.Value, s.MinValue), s.MaxValue) - s.MinValue) / range) * Math.PI / 180;
            using (var p = new Pen(Color.OrangeRed, 3)) g.DrawLine(p, c, new PointF(c.X + (float)Math.Cos(va) * (rad - 6), c.Y + (float)Math.Sin(va) * (rad - 6)));
            g.FillEllipse(Brushes.OrangeRed, c.X - 4, c.Y - 4, 8, 8);
        }
    }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Win.Gauges.Circular;

    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeControl() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); }
        public List<CircularGauge> Gauges { get; } = new List<CircularGauge>();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public CircularGauge AddCircularGauge() { var g = new CircularGauge { Owner = this }; Gauges.Add(g); Invalidate(); return g; }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (var g in Gauges) g.Draw(e.Graphics, ClientRectangle, ForeColor == BackColor ? ControlPaint.Light(BackColor) : ForeColor);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Regular, Flow, Table }
}

namespace DevExpress.XtraLayout.Helpers { internal class NamespaceMarker { } }

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class ColumnDefinition { public SizeType SizeType { get; set; } = SizeType.Percent; public double Width { get; set; } = 50; }
    public class RowDefinition { public SizeType SizeType { get; set; } = SizeType.Percent; public double Height { get; set; } = 100; }
    public class OptionsTableLayoutItem { public int ColumnIndex { get; set; } public int RowIndex { get; set; } }
    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition> { new ColumnDefinition(), new ColumnDefinition() };
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition> { new RowDefinition() };
        public ColumnDefinition AddColumn() { var c = new ColumnDefinition(); ColumnDefinitions.Add(c); return c; }
        public RowDefinition AddRow() { var r = new RowDefinition(); RowDefinitions.Add(r); return r; }
    }
    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }

    public class BaseLayoutItem : Component
    {
        public string Name { get; set; }
        public bool TextVisible { get; set; } = true;
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
    }
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem> { }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        internal LayoutControl Owner;
        public LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public LayoutControlItem AddItem(LayoutControlItem item)
        {
            Items.Add(item);
            if (item.Control != null && Owner != null) Owner.Controls.Add(item.Control);
            Owner?.PerformLayout();
            return item;
        }
        public void BeginUpdate() => Owner?.SuspendLayout();
        public void EndUpdate() { Owner?.ResumeLayout(); Owner?.PerformLayout(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Places the root group's items in its table (percent or absolute rows and columns).</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControlGroup Root { get => root; set { root = value; if (value != null) value.Owner = this; PerformLayout(); } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutGroupItemCollection Items => root?.Items ?? new LayoutGroupItemCollection();
        public void Clear() { if (root == null) return; foreach (var i in root.Items.OfType<LayoutControlItem>()) Controls.Remove(i.Control); root.Items.Clear(); }
        static float[] Sizes(IEnumerable<Tuple<SizeType, double>> defs, int total)
        {
            var list = defs.ToList(); double abs = list.Where(d => d.Item1 == SizeType.Absolute).Sum(d => d.Item2), pct = list.Where(d => d.Item1 != SizeType.Absolute).Sum(d => d.Item2);
            return list.Select(d => (float)(d.Item1 == SizeType.Absolute ? d.Item2 : pct <= 0 ? 0 : (total - abs) * d.Item2 / pct)).ToArray();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null) return;
            var t = root.OptionsTableLayoutGroup;
            var w = Sizes(t.ColumnDefinitions.Select(c => Tuple.Create(c.SizeType, c.Width)), ClientSize.Width);
            var h = Sizes(t.RowDefinitions.Select(r => Tuple.Create(r.SizeType, r.Height)), ClientSize.Height);
            foreach (var i in root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null))
            {
                int c = Math.Min(i.OptionsTableLayoutItem.ColumnIndex, w.Length - 1), r = Math.Min(i.OptionsTableLayoutItem.RowIndex, h.Length - 1);
                if (c < 0 || r < 0) continue;
                i.Control.Bounds = Rectangle.Round(new RectangleF(w.Take(c).Sum(), h.Take(r).Sum(), w[c], h[r]));
            }
        }
        public void BeginInit() { }
        public void EndInit() => PerformLayout();
    }
}
