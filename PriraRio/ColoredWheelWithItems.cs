using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    /// <summary>
    /// A ColoredWheel of a fixed number of items with a legend beside it: each titled item's colour, title and number.
    /// Colours stay set across SetItemNumbers.
    /// </summary>
    public class ColoredWheelWithItems : DevExpress.XtraEditors.XtraUserControl, IColoredWheelWithItems
    {
        private const int _iItemCount = 6;
        private readonly ColoredWheel coloredWheel1 = new ColoredWheel { Dock = DockStyle.Left };
        private readonly string[] _strItemTitle = new string[_iItemCount];
        private readonly Color[] _colorItem = new Color[_iItemCount];
        private readonly Color[] _colorItemDisabled = new Color[_iItemCount];
        private readonly int[] _iItemNumber = new int[_iItemCount];

        public ColoredWheelWithItems()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            coloredWheel1.ItemCount = _iItemCount;
            coloredWheel1.Text = "";
            Controls.Add(coloredWheel1);
            Size = new Size(360, 160);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            coloredWheel1.Width = Height;
        }

        public int ItemCount
        {
            get { return _iItemCount; }
        }

        public string GetItemTitle(int iIndex)
        {
            return _strItemTitle[iIndex];
        }

        public void SetItemTitle(int iIndex, string strItem)
        {
            _strItemTitle[iIndex] = strItem;
            Invalidate();
        }

        public Color GetItemColor(int iIndex)
        {
            return _colorItem[iIndex];
        }

        public Color GetItemDisabledColor(int iIndex)
        {
            return _colorItemDisabled[iIndex];
        }

        public void SetItemColor(int iIndex, Color colorItem, Color colorItemDisabled)
        {
            _colorItem[iIndex] = colorItem;
            _colorItemDisabled[iIndex] = colorItemDisabled;
            coloredWheel1.SetItemColor(iIndex, colorItem, colorItemDisabled);
            Invalidate();
        }

        public int GetItemNumber(int iIndex)
        {
            return _iItemNumber[iIndex];
        }

        /// <summary>
        /// Takes the first ItemCount numbers (missing ones are 0).
        /// </summary>
        public void SetItemNumbers(int[] arrayiNumbers)
        {
            Array.Clear(_iItemNumber, 0, _iItemCount);
            Array.Copy(arrayiNumbers, _iItemNumber, Math.Min(arrayiNumbers.Length, _iItemCount));
            coloredWheel1.SetItemNumbers(_iItemNumber);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int iLineHeight = Font.Height + 6;
            int x = coloredWheel1.Right + 8;
            int y = Math.Max(0, (Height - iLineHeight * _iItemCount) / 2);
            for (int i = 0; i < _iItemCount; i++)
            {
                if (string.IsNullOrEmpty(_strItemTitle[i]))
                    continue;
                using (SolidBrush brush = new SolidBrush(_colorItem[i]))
                    e.Graphics.FillRectangle(brush, x, y + 3, iLineHeight - 6, iLineHeight - 6);
                TextRenderer.DrawText(e.Graphics, _strItemTitle[i] + "  " + _iItemNumber[i], Font, new Point(x + iLineHeight, y + 3), ForeColor);
                y += iLineHeight;
            }
        }
    }
}
