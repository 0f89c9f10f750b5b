// Stand-in for the DevExpress control library (DevExpress.Utils*, DevExpress.Data*): written from the callers in this tree.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipAnchor { Default, Object, Cursor }

    /// <summary>Mouse event arguments whose Handled flag stops the control's own handling.</summary>
    public class DXMouseEventArgs : HandledMouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment h; VertAlignment v; WordWrap w; Trimming t;
        public TextOptions(AppearanceObject owner) { this.owner = owner; }
        public HorzAlignment HAlignment { get => h; set { h = value; owner.Set(o => o.UseTextOptions = true); } }
        public VertAlignment VAlignment { get => v; set { v = value; owner.Set(o => o.UseTextOptions = true); } }
        public WordWrap WordWrap { get => w; set { w = value; owner.Set(o => o.UseTextOptions = true); } }
        public Trimming Trimming { get => t; set { t = value; owner.Set(o => o.UseTextOptions = true); } }
        public ContentAlignment Alignment(ContentAlignment dflt)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : h == HorzAlignment.Near ? 0 : -1;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : v == VertAlignment.Center ? 1 : -1;
            int d = (int)Math.Log((int)dflt, 2);
            if (col < 0) col = d % 4; if (row < 0) row = d / 4;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat { Alignment = (StringAlignment)Math.Max(0, (int)h - 1), LineAlignment = v == VertAlignment.Default ? StringAlignment.Center : (StringAlignment)((int)v - 1) };
            if (w != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            if (t == Trimming.EllipsisCharacter || t == Trimming.EllipsisWord) f.Trimming = t == Trimming.EllipsisWord ? StringTrimming.EllipsisWord : StringTrimming.EllipsisCharacter;
            return f;
        }
    }

    /// <summary>Colours, font and text layout of a control; setting a value turns on its Use* flag and tells the owner.</summary>
    public class AppearanceObject
    {
        Color back, back2, fore, border; Font font; int sizeDelta; FontStyle styleDelta; LinearGradientMode grad; Image image; ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        public static Font DefaultFont = Control.DefaultFont;
        public event EventHandler Changed;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(this); }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        internal void Set(Action<AppearanceOptions> flag) { flag(Options); Changed?.Invoke(this, EventArgs.Empty); }
        public Color BackColor { get => back; set { back = value; Set(o => o.UseBackColor = true); } }
        public Color BackColor2 { get => back2; set { back2 = value; Set(o => o.UseBackColor = true); } }
        public Color ForeColor { get => fore; set { fore = value; Set(o => o.UseForeColor = true); } }
        public Color BorderColor { get => border; set { border = value; Set(o => o.UseBorderColor = true); } }
        public Font Font { get => font ?? DefaultFont; set { font = value; Set(o => o.UseFont = true); } }
        public int FontSizeDelta { get => sizeDelta; set { sizeDelta = value; Set(o => o.UseFont = true); } }
        public FontStyle FontStyleDelta { get => styleDelta; set { styleDelta = value; Set(o => o.UseFont = true); } }
        public LinearGradientMode GradientMode { get => grad; set { grad = value; Set(o => { }); } }
        public Image Image { get => image; set { image = value; Set(o => o.UseImage = true); } }
        public ContentAlignment ImageAlign { get => imageAlign; set { imageAlign = value; Set(o => { }); } }
        internal bool HasFont => font != null || sizeDelta != 0 || styleDelta != 0;
        public Font GetFont() { var f = Font; return sizeDelta == 0 && styleDelta == 0 ? f : new Font(f.FontFamily, Math.Max(1, f.Size + sizeDelta), f.Style | styleDelta); }
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public StringFormat GetStringFormatInfo() => GetStringFormat();
        public void DrawString(Drawing.GraphicsCache cache, string s, Rectangle r, StringFormat format = null)
        {
            using (var b = new SolidBrush(fore.IsEmpty ? SystemColors.ControlText : fore)) cache.Graphics.DrawString(s, GetFont(), b, r, format ?? GetStringFormat());
        }

        /// <summary>Pushes the set values onto a Windows Forms control.</summary>
        public void ApplyTo(Control c)
        {
            if (!back.IsEmpty) try { c.BackColor = back; } catch (ArgumentException) { }
            if (!fore.IsEmpty) c.ForeColor = fore;
            if (HasFont) c.Font = GetFont();
        }
        internal void Bind(Control c) => Changed += (s, e) => ApplyTo(c);
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class SuperToolTip { }
    public class ToolTipControllerShowEventArgs { public string ToolTip { get; set; } }

    /// <summary>Shows tool tips of the controls that name it (a Windows Forms ToolTip underneath).</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public ToolTipType ToolTipType { get; set; }
        public int SuperTipMaxWidth { get; set; }
        public void SetToolTip(Control c, string text) => tip.SetToolTip(c, text);
    }

    public class ImageOptions
    {
        Svg.SvgImage svg; Size svgSize; Image image;
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public Svg.SvgImage SvgImage { get => svg; set { svg = value; OnChanged(); } }
        public Size SvgImageSize { get => svgSize; set { svgSize = value; OnChanged(); } }
        public Image Image { get => image ?? svg?.ToBitmap(svgSize); set { image = value; OnChanged(); } }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image: reads its size; draws as a plain placeholder of that size.</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        public SvgImage(Stream stream) { var m = new MemoryStream(); stream.CopyTo(m); Load(m.ToArray()); }
        public SvgImage(byte[] bytes) { Load(bytes); }
        public double Width { get; private set; } = 16;
        public double Height { get; private set; } = 16;
        public object Tag { get; set; }
        void Load(byte[] bytes)
        {
            var head = System.Text.Encoding.UTF8.GetString(bytes, 0, Math.Min(bytes.Length, 2048));
            var vb = Regex.Match(head, "viewBox=[\"'][-\\d.]+[ ,]+[-\\d.]+[ ,]+([\\d.]+)[ ,]+([\\d.]+)");
            var w = Regex.Match(head, "<svg[^>]*\\swidth=[\"']([\\d.]+)");
            var h = Regex.Match(head, "<svg[^>]*\\sheight=[\"']([\\d.]+)");
            if (vb.Success) { Width = Num(vb.Groups[1].Value); Height = Num(vb.Groups[2].Value); }
            if (w.Success) Width = Num(w.Groups[1].Value);
            if (h.Success) Height = Num(h.Groups[1].Value);
        }
        static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
        public Bitmap ToBitmap(Size size = default)
        {
            if (size.IsEmpty) size = new Size(Math.Max(1, (int)Width), Math.Max(1, (int)Height));
            var b = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(b)) g.DrawRectangle(Pens.Silver, 0, 0, size.Width - 1, size.Height - 1);
            return b;
        }
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext c, Type t) => t == typeof(byte[]) || t == typeof(string) || base.CanConvertFrom(c, t);
        public override object ConvertFrom(ITypeDescriptorContext c, CultureInfo ci, object v) =>
            v is byte[] b ? new SvgImage(b) : v is string s ? new SvgImage(System.Text.Encoding.UTF8.GetBytes(s)) : base.ConvertFrom(c, ci, v);
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
        public void Dispose() { }
    }
    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
    }
    public class GroupObjectInfoArgs : ObjectInfoArgs { }
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
    }
    public class UltraFlatButtonObjectPainter : ObjectPainter
    {
        protected virtual Brush GetHotBackBrush(ObjectInfoArgs e, bool pressed) => SystemBrushes.ControlLight;
        public override void DrawObject(ObjectInfoArgs e) => e.Cache.Graphics.FillRectangle(GetHotBackBrush(e, false), e.Bounds);
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        protected virtual void InternalDrawString(Drawing.GraphicsCache cache, string s, Font font, Rectangle r, Brush foreBrush, StringFormat strFormat)
            => cache.Graphics.DrawString(s, font, foreBrush, r, strFormat);
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click = null) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class DXPopupMenu
    {
        public System.Collections.Generic.List<DXMenuItem> Items { get; } = new System.Collections.Generic.List<DXMenuItem>();
        internal ContextMenuStrip ToStrip()
        {
            var s = new ContextMenuStrip();
            foreach (var i in Items) { var it = i; s.Items.Add(i.Caption, null, (o, e) => it.OnClick()); }
            return s;
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer c) { c.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Gesture { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Editors { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Design { internal class NamespaceMarker { } }
namespace DevExpress.Data.Filtering { internal class NamespaceMarker { } }
namespace DevExpress.Data.Filtering.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Internal { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal class NamespaceMarker { } }
