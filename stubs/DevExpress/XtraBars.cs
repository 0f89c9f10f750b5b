// Stand-in for the DevExpress control library (DevExpress.XtraBars*, tiles): a radial menu as a context menu, a tile bar as a row of painted tiles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class BarManager : Component
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public Image Glyph { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public bool CloseRadialMenuOnItemClick { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>A pop-up menu of bar items, shown at a screen point.</summary>
    public class RadialMenu : Component
    {
        readonly List<BarItem> items = new List<BarItem>();
        public Image Glyph { get; set; }
        public BarManager Manager { get; set; }
        public bool AutoExpand { get; set; }
        public void AddItems(BarItem[] barItems) => items.AddRange(barItems);
        public void ShowPopup(Point screenPoint)
        {
            var menu = new ContextMenuStrip();
            foreach (var i in items) { var it = i; menu.Items.Add(i.Caption, i.Glyph, (s, e) => it.PerformClick()); }
            menu.Show(screenPoint);
        }
    }
}

namespace DevExpress.XtraBars.FormShadowing { internal class NamespaceMarker { } }

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileControlImageToTextAlignment { Default, None, Left, Top, Right, Bottom }
    public enum TileItemBorderVisibility { Auto, Always, Never }
    public enum TileControlScrollMode { Default, None, ScrollBar, ScrollButtons }

    public interface ITileControl { Control Control { get; } }

    public class TileItemImageOptions : ImageOptions
    {
        public Point ImageLocation { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
    }
    public class TileItemElement
    {
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileItemImageOptions ImageOptions { get; } = new TileItemImageOptions();
    }
    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }
    public class DropDownOptions { public Color BeakColor { get; set; } }
    public class TileItemEventArgs : EventArgs { public XtraBars.Navigation.TileBarItem Item { get; internal set; } }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);
}

namespace DevExpress.XtraBars.Navigation
{
    public class TileBarItem : Component
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public Padding Padding { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public DropDownOptions DropDownOptions { get; } = new DropDownOptions();
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public string Text { get => Elements.Count > 0 ? Elements[0].Text : null; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].Text = value; Group?.Control?.Control.Invalidate(); } }
        public TileBarGroup Group { get; internal set; }
        public event TileItemClickEventHandler ItemClick;
        internal void OnClick() => ItemClick?.Invoke(this, new TileItemEventArgs { Item = this });
    }

    public class TileBarItemCollection : List<TileBarItem>
    {
        readonly TileBarGroup owner;
        internal TileBarItemCollection(TileBarGroup g) { owner = g; }
        public new void Add(TileBarItem item) { item.Group = owner; base.Add(item); }
    }

    public class TileBarGroup : Component
    {
        public TileBarGroup() { Items = new TileBarItemCollection(this); }
        public string Name { get; set; }
        public string Text { get; set; }
        public TileBarItemCollection Items { get; }
        public ITileControl Control { get; internal set; }
    }

    public class TileBarGroupCollection : List<TileBarGroup>
    {
        readonly TileBar owner;
        internal TileBarGroupCollection(TileBar b) { owner = b; }
        public new void Add(TileBarGroup g) { g.Control = owner; base.Add(g); owner.Invalidate(); }
    }

    /// <summary>A row of tiles (image above text); clicking one selects it and raises its ItemClick.</summary>
    public class TileBar : Control, ITileControl
    {
        TileBarItem selected, hot, down;
        public TileBar() { Groups = new TileBarGroupCollection(this); SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); }
        Control ITileControl.Control => this;
        public TileBarGroupCollection Groups { get; }
        public bool AllowSelectedItem { get; set; }
        public DropDownOptions DropDownOptions { get; } = new DropDownOptions();
        public int IndentBetweenItems { get; set; }
        public TileItemBorderVisibility ItemBorderVisibility { get; set; }
        public TileItemContentAlignment ItemImageAlignment { get; set; }
        public Padding ItemPadding { get; set; }
        public int ItemSize { get; set; } = 40;
        public int MaxId { get; set; }
        public TileControlScrollMode ScrollMode { get; set; }
        public Color SelectionColor { get; set; }
        public bool ShowGroupText { get; set; } = true;
        public int WideTileWidth { get; set; } = 180;
        public TileBarItem SelectedItem { get => selected; set { selected = value; Invalidate(); } }
        public event TileItemClickEventHandler ItemClick;

        IEnumerable<Tuple<TileBarItem, Rectangle>> Layout()
        {
            int x = Padding.Left;
            foreach (var i in Groups.SelectMany(g => g.Items)) { yield return Tuple.Create(i, new Rectangle(x, Padding.Top, WideTileWidth, Math.Min(ItemSize, Height - Padding.Vertical))); x += WideTileWidth + IndentBetweenItems; }
        }
        TileBarItem At(Point p) => Layout().FirstOrDefault(t => t.Item2.Contains(p))?.Item1;

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var h = At(e.Location); if (h != hot) { hot = h; Invalidate(); } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); down = At(e.Location); Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var i = At(e.Location); bool click = i != null && i == down; down = null;
            if (click) { if (AllowSelectedItem) selected = i; i.OnClick(); ItemClick?.Invoke(this, new TileItemEventArgs { Item = i }); }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            if (BackColor.A < 255 && Parent != null) g.Clear(Parent.BackColor);
            foreach (var t in Layout())
            {
                var i = t.Item1; var r = t.Item2;
                var a = i == down ? i.AppearanceItem.Pressed : i == selected ? i.AppearanceItem.Selected : i == hot ? i.AppearanceItem.Hovered : i.AppearanceItem.Normal;
                if (!a.BackColor.IsEmpty && a.BackColor.A > 0) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, r);
                if (i == selected && !SelectionColor.IsEmpty && SelectionColor.A > 0) using (var p = new Pen(SelectionColor, 2)) g.DrawRectangle(p, r);
                var inner = new Rectangle(r.X + i.Padding.Left, r.Y + i.Padding.Top, r.Width - i.Padding.Horizontal, r.Height - i.Padding.Vertical);
                var fore = a.ForeColor.IsEmpty ? i.AppearanceItem.Normal.ForeColor.IsEmpty ? ForeColor : i.AppearanceItem.Normal.ForeColor : a.ForeColor;
                foreach (var el in i.Elements)
                {
                    var img = el.ImageOptions.Image;
                    if (img != null) g.DrawImage(img, inner.X + (inner.Width - img.Width) / 2 + el.ImageOptions.ImageLocation.X, inner.Y + el.ImageOptions.ImageLocation.Y, img.Width, img.Height);
                    TextRenderer.DrawText(g, el.Text ?? "", Font, inner, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.WordBreak);
                }
            }
        }
    }
}
