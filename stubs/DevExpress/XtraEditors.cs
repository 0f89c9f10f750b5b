// Stand-in for the DevExpress control library (DevExpress.XtraEditors*): each editor is the matching Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum RadioGroupItemsLayout { Default, Column, Flow }

    public interface IPanelControlOwner { }

    public class SimpleButtonImageOptions : ImageOptions
    {
        ImageLocation loc; ImageAlignToText align;
        public ImageLocation Location { get => loc; set { loc = value; OnChanged(); } }
        public ImageAlignToText ImageToTextAlignment { get => align; set { align = value; OnChanged(); } }
    }

    internal static class Dx
    {
        internal static ContentAlignment Align(ImageLocation l) => l == ImageLocation.Default ? ContentAlignment.MiddleCenter : (ContentAlignment)(1 << ((int)(l - 1) / 3 * 4 + (int)(l - 1) % 3));
        internal static TextImageRelation Relation(ImageAlignToText a) =>
            a == ImageAlignToText.None ? TextImageRelation.Overlay : a <= ImageAlignToText.LeftBottom ? TextImageRelation.ImageBeforeText :
            a <= ImageAlignToText.RightBottom ? TextImageRelation.TextBeforeImage : a <= ImageAlignToText.TopRight ? TextImageRelation.ImageAboveText : TextImageRelation.TextAboveImage;
        internal static void Tip(Control c, ToolTipController t, string text) { if (text != null) (t ?? ToolTipController.DefaultController).SetToolTip(c, text); }
        internal static void Gradient(PaintEventArgs e, Control c, AppearanceObject a)
        {
            if (a.BackColor2.IsEmpty || c.ClientSize.Width < 1 || c.ClientSize.Height < 1) return;
            using (var b = new LinearGradientBrush(c.ClientRectangle, c.BackColor, a.BackColor2, a.GradientMode)) e.Graphics.FillRectangle(b, c.ClientRectangle);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        protected override void OnPaintBackground(PaintEventArgs e) { base.OnPaintBackground(e); Dx.Gradient(e, this, Appearance); }
    }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form f) { form = f; }
        public Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Bind(this); IconOptions = new FormIconOptions(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormIconOptions IconOptions { get; }
        public FormBorderEffect FormBorderEffect { get; set; }
        protected override void OnPaintBackground(PaintEventArgs e) { base.OnPaintBackground(e); Dx.Gradient(e, this, Appearance); }
    }

    public class XtraPanel : Panel { }

    public class PanelControl : Panel, IPanelControlOwner, ISupportInitialize
    {
        BorderStyles border; Image content;
        public PanelControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); Appearance.Bind(this); BorderStyle = BorderStyles.Default; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => border; set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public Image ContentImage { get => content; set { content = value; Invalidate(); } }
        protected virtual ObjectPainter CreatePainter() => new ObjectPainter();
        protected override void OnPaintBackground(PaintEventArgs e) { base.OnPaintBackground(e); Dx.Gradient(e, this, Appearance); }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (content != null) e.Graphics.DrawImage(content, 0, 0); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A label; with AllowHtmlString its markup tags are dropped (line breaks kept) when it is drawn.</summary>
    public class LabelControl : Label
    {
        bool html; LabelAutoSizeMode sizeMode; BorderStyles border; string tip;
        public LabelControl()
        {
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); if (Appearance.Image != null) { Image = Appearance.Image; ImageAlign = Appearance.ImageAlign; } TextAlign = Appearance.TextOptions.Alignment(ContentAlignment.TopLeft); AutoEllipsis |= Appearance.TextOptions.Trimming >= Trimming.EllipsisCharacter; };
            ImageOptions.Changed += (s, e) => Image = ImageOptions.Image;
            AutoSizeMode = LabelAutoSizeMode.Default;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => tip; set { tip = value; Dx.Tip(this, ToolTipController, value); } }
        public ImageAlignToText ImageAlignToText { get; set; }
        public new BorderStyles BorderStyle { get => border; set { border = value; base.BorderStyle = value == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; } }
        public LabelAutoSizeMode AutoSizeMode { get => sizeMode; set { sizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); } }
        public bool AllowHtmlString { get => html; set { html = value; FitHeight(); Invalidate(); } }
        string Shown => html && Text != null ? Regex.Replace(Regex.Replace(Text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "") : Text;
        public override Size GetPreferredSize(Size proposed) => html ? TextRenderer.MeasureText(Shown, Font, proposed, TextFormatFlags.WordBreak) + Padding.Size : base.GetPreferredSize(proposed);
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!html) { base.OnPaint(e); return; }
            var a = TextAlign.ToString();
            var f = TextFormatFlags.WordBreak | (a.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : a.EndsWith("Right") ? TextFormatFlags.Right : 0) | (a.StartsWith("Middle") ? TextFormatFlags.VerticalCenter : a.StartsWith("Bottom") ? TextFormatFlags.Bottom : 0);
            TextRenderer.DrawText(e.Graphics, Shown, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
        void FitHeight()
        {
            if (sizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(Shown ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        public Size CalcBestSize() => GetPreferredSize(Size.Empty);
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; }
        public event HyperlinkClickEventHandler HyperlinkClick;
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = Text }); }
    }

    public class SimpleButton : Button
    {
        BorderStyles style; string tip;
        public SimpleButton()
        {
            FlatStyle = FlatStyle.Flat;
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                TextAlign = Appearance.TextOptions.Alignment(ContentAlignment.MiddleCenter);
                if (Appearance.BorderColor.A > 0) FlatAppearance.BorderColor = Appearance.BorderColor; // Windows Forms refuses a transparent border
            };
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; ImageAlign = Dx.Align(ImageOptions.Location); TextImageRelation = Dx.Relation(ImageOptions.ImageToTextAlignment); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageAlignToText ImageToTextAlignment { get => ImageOptions.ImageToTextAlignment; set => ImageOptions.ImageToTextAlignment = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        public BorderStyles ButtonStyle { get => style; set { style = value; FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1; } }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => tip; set { tip = value; Dx.Tip(this, ToolTipController, value); } }
        protected virtual ViewInfo.BaseStyleControlViewInfo CreateViewInfo() => new ViewInfo.SimpleButtonViewInfo(this);
    }

    public class DropDownButton : SimpleButton
    {
        public Utils.Menu.DXPopupMenu DropDownControl { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ToStrip().Show(this, new Point(0, Height));
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); Properties.Appearance.Bind(this); }
        public RepositoryItemCheckEdit Properties { get; }
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
    }

    /// <summary>An on/off switch: a check box drawn as a track and thumb, raising Toggled when IsOn changes.</summary>
    public class ToggleSwitch : CheckBox
    {
        RepositoryItemToggleSwitch props; string tip;
        public ToggleSwitch() { SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); }
        public virtual string EditorTypeName => "ToggleSwitch";
        public RepositoryItemToggleSwitch Properties
        {
            get
            {
                if (props == null)
                {
                    props = (Registrator.EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) as RepositoryItemToggleSwitch) ?? new RepositoryItemToggleSwitch();
                    props.OwnerEdit = this; props.Appearance.Bind(this); props.Changed += (s, e) => Invalidate();
                }
                return props;
            }
        }
        public bool IsOn { get => Checked; set => Checked = value; }
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
        public event EventHandler Toggled;
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => tip; set { tip = value; Dx.Tip(this, ToolTipController, value); } }
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); Invalidate(); Toggled?.Invoke(this, e); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Parent?.BackColor ?? BackColor);
            int h = Math.Max(8, Height - 4), w = Math.Min(Width - 2, h * 2);
            var track = new Rectangle(1, (Height - h) / 2, w, h);
            using (var b = new SolidBrush(!Enabled ? Color.LightGray : IsOn ? Color.FromArgb(0, 120, 215) : Color.Gray)) g.FillRectangle(b, track);
            int tw = Properties.ThumbWidth > 0 ? Math.Min(Properties.ThumbWidth, w / 2) : w / 2;
            g.FillRectangle(Brushes.White, IsOn ? track.Right - tw - 2 : track.Left + 2, track.Top + 2, tw, h - 4);
            string s = IsOn ? Properties.OnText : Properties.OffText;
            if (!string.IsNullOrEmpty(s)) TextRenderer.DrawText(g, s, Font, new Rectangle(track.Right + 4, 0, Math.Max(0, Width - track.Right - 4), Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); Properties.Appearance.Bind(this); }
        public RepositoryItemTextEdit Properties { get; }
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A combo box; Properties.Items are its items, EditValue its selected item (or its text).</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); Properties.Appearance.Bind(this); }
        public RepositoryItemComboBox Properties { get; }
        public object EditValue
        {
            get => SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? null : (object)Text);
            set
            {
                SelectedItem = value;
                if (SelectedItem == null && value != null) SelectedItem = Items.Cast<object>().FirstOrDefault(i => i?.ToString() == value.ToString()); // an item shown as the value's text
                if (SelectedItem == null && DropDownStyle != ComboBoxStyle.DropDownList) Text = value?.ToString();
            }
        }
        public event EventHandler EditValueChanged;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); EditValueChanged?.Invoke(this, e); }
        protected override void OnDropDown(EventArgs e) { base.OnDropDown(e); Popup?.Invoke(this, e); }
        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); Closed?.Invoke(this, new ClosedEventArgs()); }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new RepositoryItemSpinEdit(this); Properties.Appearance.Bind(this); }
        public RepositoryItemSpinEdit Properties { get; }
        public new decimal Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public object EditValue { get => Value; set => Value = Convert.ToDecimal(value); }
    }

    /// <summary>Radio buttons built from Properties.Items; SelectedIndex and EditValue follow the checked one.</summary>
    public class RadioGroup : Panel
    {
        int selected = -1;
        public RadioGroup() { Properties = new RepositoryItemRadioGroup(this); Properties.Appearance.Bind(this); }
        public RepositoryItemRadioGroup Properties { get; }
        public event EventHandler SelectedIndexChanged, EditValueChanged;
        public int SelectedIndex
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty); EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue { get => selected >= 0 && selected < Properties.Items.Count ? Properties.Items[selected].Value : null; set => SelectedIndex = Properties.Items.FindIndex(i => Equals(i.Value, value)); }
        internal void Rebuild()
        {
            Controls.Clear();
            foreach (var item in Properties.Items)
            {
                var r = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled, Checked = Controls.Count == selected };
                int index = Controls.Count;
                r.CheckedChanged += (s, e) => { if (r.Checked) SelectedIndex = index; };
                Controls.Add(r);
            }
            PerformLayout();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = Padding.Left + 2, y = Padding.Top + 2, n = Math.Max(1, Controls.Count);
            foreach (Control c in Controls)
                if (Properties.ItemsLayout == RadioGroupItemsLayout.Flow) { c.Location = new Point(x, y); x += c.Width + 6; }
                else { c.Location = new Point(x, y); y += Math.Max(c.Height, (Height - 4) / n); }
        }
    }

    public class PictureEdit : PictureBox
    {
        SvgImage svg;
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(this); Properties.Appearance.Bind(this); }
        public RepositoryItemPictureEdit Properties { get; }
        public SvgImage SvgImage { get => svg; set { svg = value; Image = value?.ToBitmap(Properties.SvgImageSize); } }
        public object EditValue { get => Image; set => Image = value as Image; }
        public DefaultBoolean UseDirectXPaint { get; set; }
    }

    public class TrackBarValueToolTipEventArgs : EventArgs { public ToolTipControllerShowEventArgs ShowArgs { get; } = new ToolTipControllerShowEventArgs(); }
    public delegate void TrackBarValueToolTipEventHandler(object sender, TrackBarValueToolTipEventArgs e);

    /// <summary>A track bar; while dragged with ShowValueToolTip it shows the value in a tool tip (BeforeShowValueToolTip may change the text).</summary>
    public class TrackBarControl : TrackBar
    {
        readonly ToolTip tip = new ToolTip();
        public TrackBarControl() { Properties = new RepositoryItemTrackBar(this); Properties.Appearance.Bind(this); }
        public RepositoryItemTrackBar Properties { get; }
        public object EditValue { get => Value; set { if (value != null) Value = Convert.ToInt32(value); } }
        public bool ShowToolTips { get; set; } = true;
        public event EventHandler EditValueChanged;
        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip;
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e); EditValueChanged?.Invoke(this, e);
            if (Properties.ShowValueToolTip && Capture)
            {
                var a = new TrackBarValueToolTipEventArgs(); a.ShowArgs.ToolTip = Value.ToString(); BeforeShowValueToolTip?.Invoke(this, a);
                tip.Show(a.ShowArgs.ToolTip, this, PointToClient(Cursor.Position).X, -20, 1500);
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e) { var a = DXMouseEventArgs.GetMouseArgs(e); base.OnMouseWheel(a); }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; Properties = new RepositoryItemMarqueeProgressBar(this); }
        public RepositoryItemMarqueeProgressBar Properties { get; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ListBoxControl() { Appearance.Bind(this); }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public CheckedListBoxControl() { Appearance.Bind(this); CheckOnClick = true; }
    }

    public class SeparatorControl : Control, ISupportInitialize
    {
        Color line = Color.Silver; int thick = 1; Orientation orient;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SeparatorControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
        public Color LineColor { get => line; set { line = value; Invalidate(); } }
        public int LineThickness { get => thick; set { thick = value; Invalidate(); } }
        public Orientation LineOrientation { get => orient; set { orient = value; Invalidate(); } }
        public DashStyle LineStyle { get; set; }
        public bool AutoSizeMode { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            using (var b = new SolidBrush(line))
                if (orient == Orientation.Horizontal) e.Graphics.FillRectangle(b, r.Left, r.Top + (r.Height - thick) / 2, r.Width, thick);
                else e.Graphics.FillRectangle(b, r.Left + (r.Width - thick) / 2, r.Top, thick, r.Height);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter { }

    public class SkinGroupObjectPainter : ObjectPainter
    {
        public SkinGroupObjectPainter(IPanelControlOwner owner, Skins.ISkinProvider provider, string skinElementName) { Owner = owner; Provider = provider; }
        public IPanelControlOwner Owner { get; }
        public Skins.ISkinProvider Provider { get; }
        protected virtual ObjectPainter GetBorderPainter(ObjectInfoArgs e) => new SkinGroupBorderPainter(this, Provider);
    }
    public class SkinGroupBorderPainter : ObjectPainter
    {
        public SkinGroupBorderPainter(SkinGroupObjectPainter groupPainter, Skins.ISkinProvider provider) { Provider = provider; }
        public Skins.ISkinProvider Provider { get; }
        protected virtual Skins.SkinElement GetPanelSkinElement(GroupObjectInfoArgs info) => Skins.CommonSkins.GetSkin(Provider)["GroupPanel"];
    }

    public class RangeControlRange
    {
        object min, max;
        public RangeControl Owner { get; set; }
        public object Minimum { get => min; set { min = value; Owner?.Invalidate(); } }
        public object Maximum { get => max; set { max = value; Owner?.Invalidate(); } }
    }
    public class RangeControlRangeEventArgs : EventArgs { public RangeControlRange Range { get; internal set; } }
    public delegate void RangeChangedEventHandler(object sender, RangeControlRangeEventArgs range);

    public class NumericRange { public bool Auto { get; set; } = true; public double Min { get; set; } public double Max { get; set; } = 10; }
    public class ChartRangeControlClientGridOptions { public double GridSpacing { get; set; } = 1; public double SnapSpacing { get; set; } = 1; }
    public class ChartRangeControlClientView { public Color Color { get; set; } }
    public class LineChartRangeControlClientView : ChartRangeControlClientView
    {
        public bool ShowMarkers { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        internal LineChartRangeControlClientView Copy() => (LineChartRangeControlClientView)MemberwiseClone();
    }
    public class ChartRangeControlClientDataProvider
    {
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMember { get; set; }
        public string SeriesDataMember { get; set; }
        public ChartRangeControlClientView TemplateView { get; set; } = new LineChartRangeControlClientView();
    }
    public class ClientDataSourceProviderCustomizeSeriesEventArgs : EventArgs
    {
        internal ClientDataSourceProviderCustomizeSeriesEventArgs(object value, ChartRangeControlClientView view) { DataSourceValue = value; View = view; }
        public object DataSourceValue { get; }
        public ChartRangeControlClientView View { get; }
    }

    /// <summary>Numeric data shown by a range control: one line (with markers) per series value.</summary>
    public class NumericChartRangeControlClient : Component, ISupportInitialize
    {
        public ChartRangeControlClientDataProvider DataProvider { get; } = new ChartRangeControlClientDataProvider();
        public NumericRange Range { get; } = new NumericRange();
        public ChartRangeControlClientGridOptions GridOptions { get; } = new ChartRangeControlClientGridOptions();
        public event EventHandler<ClientDataSourceProviderCustomizeSeriesEventArgs> CustomizeSeries;
        public void BeginInit() { }
        public void EndInit() { }
        internal List<Tuple<double, double, object>> Points()
        {
            var d = DataProvider; var list = new List<Tuple<double, double, object>>();
            if (!(d.DataSource is System.Collections.IEnumerable items)) return list;
            foreach (var i in items)
            {
                var p = TypeDescriptor.GetProperties(i);
                list.Add(Tuple.Create(Convert.ToDouble(p[d.ArgumentDataMember ?? ""]?.GetValue(i) ?? 0), Convert.ToDouble(p[d.ValueDataMember ?? ""]?.GetValue(i) ?? 0), d.SeriesDataMember == null ? null : p[d.SeriesDataMember]?.GetValue(i)));
            }
            return list;
        }
        internal ChartRangeControlClientView ViewFor(object series)
        {
            var v = DataProvider.TemplateView is LineChartRangeControlClientView l ? l.Copy() : DataProvider.TemplateView;
            CustomizeSeries?.Invoke(this, new ClientDataSourceProviderCustomizeSeriesEventArgs(series, v));
            return v;
        }
    }

    /// <summary>Shows its client's data over a numeric axis; dragging selects a range (snapped) and raises RangeChanged.</summary>
    public class RangeControl : Control, ISupportInitialize
    {
        RangeControlRange range; double? dragFrom;
        public RangeControl() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); SelectedRange = new RangeControlRange(); }
        public NumericChartRangeControlClient Client { get; set; }
        public RangeControlRange SelectedRange { get => range; set { range = value; range.Owner = this; Invalidate(); } }
        public bool AllowSelection { get; set; } = true;
        public bool AllowAnimation { get; set; }
        public bool AllowPanMode { get; set; }
        public bool ShowZoomScrollBar { get; set; }
        public event RangeChangedEventHandler RangeChanged;
        public void BeginInit() { }
        public void EndInit() { }

        void Bounds(out double min, out double max)
        {
            var pts = Client?.Points() ?? new List<Tuple<double, double, object>>();
            if (Client == null || Client.Range.Auto && pts.Count > 0) { min = pts.Count > 0 ? pts.Min(p => p.Item1) : 0; max = pts.Count > 0 ? pts.Max(p => p.Item1) : 1; }
            else { min = Client.Range.Min; max = Client.Range.Max; }
            if (max <= min) max = min + 1;
        }
        double ValueAt(int x) { Bounds(out var min, out var max); return min + (max - min) * Math.Min(Math.Max(x - 4, 0), Width - 8) / Math.Max(1, Width - 8); }
        float X(double v) { Bounds(out var min, out var max); return 4 + (float)((v - min) / (max - min) * (Width - 8)); }
        double Snap(double v) { var s = Client?.GridOptions.SnapSpacing ?? 0; return s > 0 ? Math.Round(v / s) * s : v; }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (AllowSelection && e.Button == MouseButtons.Left) dragFrom = ValueAt(e.X); }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFrom == null) return;
            double v = ValueAt(e.X); range.Minimum = Snap(Math.Min(dragFrom.Value, v)); range.Maximum = Snap(Math.Max(dragFrom.Value, v));
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragFrom == null) return;
            dragFrom = null; RangeChanged?.Invoke(this, new RangeControlRangeEventArgs { Range = range });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; g.Clear(BackColor); g.SmoothingMode = SmoothingMode.AntiAlias;
            Bounds(out var min, out var max);
            int bottom = Height - Font.Height - 4;
            var grid = Client?.GridOptions.GridSpacing ?? 0;
            if (grid > 0 && (max - min) / grid < 200)
                for (double v = Math.Ceiling(min / grid) * grid; v <= max; v += grid)
                {
                    g.DrawLine(Pens.Gainsboro, X(v), 2, X(v), bottom);
                    TextRenderer.DrawText(g, v.ToString("0.##"), Font, new Point((int)X(v) - 6, bottom + 2), ForeColor);
                }
            var pts = Client?.Points() ?? new List<Tuple<double, double, object>>();
            double top = pts.Count > 0 ? Math.Max(1e-9, pts.Max(p => p.Item2)) : 1;
            foreach (var s in pts.GroupBy(p => p.Item3))
            {
                var view = Client.ViewFor(s.Key) as LineChartRangeControlClientView;
                var ps = s.OrderBy(p => p.Item1).Select(p => new PointF(X(p.Item1), bottom - 4 - (float)(p.Item2 / top) * (bottom - 8))).ToArray();
                if (ps.Length > 1 && view != null && view.Color.A > 0) using (var pen = new Pen(view.Color)) g.DrawLines(pen, ps);
                if (view != null && view.ShowMarkers) using (var b = new SolidBrush(view.MarkerColor.IsEmpty ? ForeColor : view.MarkerColor)) foreach (var p in ps) g.FillEllipse(b, p.X - view.MarkerSize / 2f, p.Y - view.MarkerSize / 2f, view.MarkerSize, view.MarkerSize);
            }
            if (range.Minimum != null && range.Maximum != null)
                using (var shade = new SolidBrush(Color.FromArgb(90, Color.Gray)))
                {
                    float a = X(Convert.ToDouble(range.Minimum)), b = X(Convert.ToDouble(range.Maximum));
                    g.FillRectangle(shade, 0, 0, Math.Max(0, a), bottom); g.FillRectangle(shade, b, 0, Math.Max(0, Width - b), bottom);
                    g.DrawLine(Pens.DimGray, a, 0, a, bottom); g.DrawLine(Pens.DimGray, b, 0, b, bottom);
                }
        }
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; } = { DialogResult.OK };
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    /// <summary>A message box form: the text and one button per result.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxArgs Args { get; private set; }
        public virtual DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs args)
        {
            Args = args;
            Text = args.Caption; FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false; AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; Padding = new Padding(12);
            var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            flow.Controls.Add(new LabelControl { AllowHtmlString = args.AllowHtmlText == DefaultBoolean.True, Text = args.Text, AutoSize = true, MaximumSize = new Size(480, 0) });
            var row = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            foreach (var r in args.Buttons) { var b = new Button { Text = r.ToString(), DialogResult = r }; row.Controls.Add(b); }
            flow.Controls.Add(row); Controls.Add(flow);
            if (args.DefaultButtonIndex >= 0 && args.DefaultButtonIndex < row.Controls.Count) AcceptButton = (IButtonControl)row.Controls[args.DefaultButtonIndex];
            return ShowDialog(args.Owner);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Ellipsis, Delete, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Clear, Search }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CheckBoxStyle { Default, Radio, CheckBox, SvgCheckBox1, SvgToggle1, SvgToggle2, Custom }

    public class ClosedEventArgs : EventArgs { }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class EditorButtonImageOptions : ImageOptions
    {
        public bool EnableTransparency { get; set; }
    }

    /// <summary>A button of an editor; the stand-in draws none, callers only show or hide it.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) { Visible = visible; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor) { Visible = visible; }
        public bool Visible { get; set; } = true;
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>Items of a combo box: the Windows Forms item list of its owner (or a list of its own).</summary>
    public class ComboBoxItemCollection : IList
    {
        readonly IList list;
        public ComboBoxItemCollection(IList list) { this.list = list ?? new ArrayList(); }
        public object this[int index] { get => list[index]; set => list[index] = value; }
        public int Count => list.Count;
        public int Add(object item) => list.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) list.Add(i); }
        public void AddRange(ICollection items) { foreach (var i in items) list.Add(i); }
        public void Clear() => list.Clear();
        public bool Contains(object item) => list.Contains(item);
        public int IndexOf(object item) => list.IndexOf(item);
        public void Insert(int index, object item) => list.Insert(index, item);
        public void Remove(object item) => list.Remove(item);
        public void RemoveAt(int index) => list.RemoveAt(index);
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => list.SyncRoot;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array array, int index) => list.CopyTo(array, index);
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description, bool enabled = true, object tag = null) { Value = value; Description = description; Enabled = enabled; Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal Action Changed;
        public new void Add(RadioGroupItem item) { base.Add(item); Changed?.Invoke(); }
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the editor that owns it shows them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        BorderStyles border; bool readOnly;
        public event EventHandler Changed;
        public string Name { get; set; }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public Control OwnerEdit { get; internal set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get => border; set { border = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get => OwnerEdit == null || OwnerEdit.TabStop; set { if (OwnerEdit != null) OwnerEdit.TabStop = value; } }
        public string AccessibleName { get => OwnerEdit?.AccessibleName; set { if (OwnerEdit != null) OwnerEdit.AccessibleName = value; } }
        public AccessibleRole AccessibleRole { get => OwnerEdit?.AccessibleRole ?? AccessibleRole.Default; set { if (OwnerEdit != null) OwnerEdit.AccessibleRole = value; } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; if (OwnerEdit is TextBoxBase t) t.ReadOnly = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { }
        internal RepositoryItemTextEdit(Control owner) { OwnerEdit = owner; }
        TextBox Box => OwnerEdit as TextBox;
        public char PasswordChar { get => Box?.PasswordChar ?? '\0'; set { if (Box != null) Box.PasswordChar = value; } }
        public int MaxLength { get => Box?.MaxLength ?? 0; set { if (Box != null) Box.MaxLength = value == 0 ? 32767 : value; } }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { }
        internal RepositoryItemButtonEdit(Control owner) : base(owner) { }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; if (OwnerEdit is ComboBox c) c.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; } }
    }

    public class ContextImageOptions : ImageOptions { public DefaultBoolean AllowGlyphSkinning { get; set; } }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() : this(null) { }
        internal RepositoryItemComboBox(ComboBox owner) : base(owner) { Items = new ComboBoxItemCollection(owner?.Items); }
        ComboBox Box => OwnerEdit as ComboBox;
        public ComboBoxItemCollection Items { get; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public int DropDownRows { get => Box?.MaxDropDownItems ?? 7; set { if (Box != null) Box.MaxDropDownItems = Math.Max(1, value); } }
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get => Box?.Sorted ?? false; set { if (Box != null) Box.Sorted = value; } }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { }
        internal RepositoryItemSpinEdit(NumericUpDown owner) { OwnerEdit = owner; Mask.Set = m => { if (m?.Length > 1 && char.ToLower(m[0]) == 'n' && int.TryParse(m.Substring(1), out int d)) owner.DecimalPlaces = d; }; }
        NumericUpDown Box => OwnerEdit as NumericUpDown;
        public decimal MinValue { get => Box?.Minimum ?? 0; set { if (Box != null) Box.Minimum = value; } }
        public decimal MaxValue { get => Box?.Maximum ?? 100; set { if (Box != null) Box.Maximum = value; } }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class MaskProperties
    {
        string mask; internal Action<string> Set;
        public string EditMask { get => mask; set { mask = value; Set?.Invoke(value); } }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public class CheckBoxOptions { public CheckBoxStyle Style { get; set; } public Size SvgImageSize { get; set; } }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit() { }
        internal RepositoryItemCheckEdit(Control owner) { OwnerEdit = owner; }
        public string Caption { get => OwnerEdit?.Text; set { if (OwnerEdit != null) OwnerEdit.Text = value; } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        string on = "On", off = "Off"; int thumb;
        public string OnText { get => on; set { on = value; OnChanged(); } }
        public string OffText { get => off; set { off = value; OnChanged(); } }
        public bool AllowThumbAnimation { get; set; }
        public int ThumbWidth { get => thumb; set { thumb = value; OnChanged(); } }
        public float EditorToThumbWidthRatio { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        RadioGroupItemsLayout layout;
        internal RepositoryItemRadioGroup(RadioGroup owner) { OwnerEdit = owner; Items.Changed = owner.Rebuild; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get => layout; set { layout = value; OwnerEdit.PerformLayout(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        internal RepositoryItemPictureEdit(PictureBox owner) { OwnerEdit = owner; }
        PictureBox Box => (PictureBox)OwnerEdit;
        public Size SvgImageSize { get; set; }
        public PictureSizeMode SizeMode { get => Box.SizeMode == PictureBoxSizeMode.StretchImage ? PictureSizeMode.Stretch : Box.SizeMode == PictureBoxSizeMode.Zoom ? PictureSizeMode.Zoom : PictureSizeMode.Clip; set => Box.SizeMode = value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : value == PictureSizeMode.Zoom || value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal; }
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        internal RepositoryItemTrackBar(TrackBar owner) { OwnerEdit = owner; }
        TrackBar Bar => (TrackBar)OwnerEdit;
        public int Minimum { get => Bar.Minimum; set => Bar.Minimum = value; }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int TickFrequency { get => Bar.TickFrequency; set => Bar.TickFrequency = value; }
        public TickStyle TickStyle { get => Bar.TickStyle; set => Bar.TickStyle = value; }
        public bool ShowValueToolTip { get; set; }
        public bool ShowLabels { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        internal RepositoryItemMarqueeProgressBar(ProgressBar owner) { OwnerEdit = owner; }
        public bool Paused { get => ((ProgressBar)OwnerEdit).Style != ProgressBarStyle.Marquee; set => ((ProgressBar)OwnerEdit).Style = value ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee; }
        public int MarqueeWidth { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseStyleControlViewInfo
    {
        public BaseStyleControlViewInfo(Control owner) { Owner = owner; }
        public Control Owner { get; }
    }
    public class SimpleButtonViewInfo : BaseStyleControlViewInfo
    {
        public SimpleButtonViewInfo(SimpleButton owner) : base(owner) { }
        public UserLookAndFeel LookAndFeel => ((SimpleButton)Owner).LookAndFeel;
        protected virtual Drawing.EditorButtonPainter GetButtonPainter() => new Drawing.EditorButtonPainter();
    }
    public class ToggleSwitchViewInfo : BaseStyleControlViewInfo
    {
        public ToggleSwitchViewInfo(RepositoryItem item) : base(item?.OwnerEdit) { Item = item; }
        public RepositoryItem Item { get; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class EditorButtonObjectInfoArgs : ObjectInfoArgs { }
    public class EditorButtonPainter : ObjectPainter
    {
        protected virtual void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect) => ControlPaint.DrawFocusRectangle(e.Cache.Graphics, rect);
    }
    public class SkinEditorButtonPainter : EditorButtonPainter
    {
        public SkinEditorButtonPainter(Skins.ISkinProvider provider) { Provider = provider; }
        public Skins.ISkinProvider Provider { get; }
    }
    public class ToggleSwitchPainter : ObjectPainter { }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, ObjectPainter painter, bool designTimeVisible, Image image)
        { Name = name; RepositoryType = repositoryType; }
        public string Name { get; }
        public Type RepositoryType { get; }
    }

    /// <summary>Registered editors by name; an editor creates its Properties from the repository type registered under its name.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();
        public RepositoryItem CreateRepositoryItem(string name)
        {
            var info = Editors.LastOrDefault(e => e.Name == name);
            return info == null ? null : (RepositoryItem)Activator.CreateInstance(info.RepositoryType);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { }
    }
}
