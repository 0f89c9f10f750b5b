/*
 * Shows a numbered label beside a radio group whose choices can be cut down at run time. The
 * constructor moves the radio items made in the designer into a private list and empties the
 * group. EnabledItems then re-adds the first N of those stored items. Item text is edited on the
 * stored items themselves, so descriptions survive when the enabled count later changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace PriraRio
{
    public partial class PriorityItemSelection : DevExpress.XtraEditors.XtraUserControl, IPriorityItemSelection
    {
        const int _iMaxIEnabledItems = 3;
        int _iEnabledItems = 3;
        List<RadioGroupItem>  _listRadioGroupItem = new List<RadioGroupItem>();

        public PriorityItemSelection()
        {
            InitializeComponent();

            // Holds the designer's item count (three), but the group is emptied just below. Until
            // EnabledItems is assigned, the getter reports that count while no choice is shown.
            _iEnabledItems  = this.radioGroup1.Properties.Items.Count;

            foreach (RadioGroupItem item in this.radioGroup1.Properties.Items)
            {
                _listRadioGroupItem.Add(item);
            }
            this.radioGroup1.Properties.Items.Clear();
        }

        public String TextLabel
        {
            get
            {
                return this.labelControl_Name.Text;
            }
            set
            {
                this.labelControl_Name.Text = value;
            }
        }

        /// <summary>
        /// An image shown on the number label.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SVGImage
        {
            get { return this.labelControl_Name.ImageOptions.SvgImage; }
            set { this.labelControl_Name.ImageOptions.SvgImage = value; }
        }

        public String TextIndex { get; set; }

        public int SelectedIndex
        {
            get
            {
                return this.radioGroup1.SelectedIndex;
            }
            set
            {
                // Clamps into range: with three items, 5 becomes 2 and -4 becomes 0; with an empty
                // group, Min(-1, 0) leaves -1.
                int index = Math.Max(0,value);
                index = Math.Min(this.radioGroup1.Properties.Items.Count - 1,index);
                this.radioGroup1.SelectedIndex = index;
            }
        }

        public void SetItemText(int iItemIndex, String strText)
        {
            // Only the upper bound is checked, so an index at or past the stored count is ignored.
            // The group holds the same item objects, so new text shows at once for enabled items.
            if (iItemIndex < _listRadioGroupItem.Count())
            {
                _listRadioGroupItem[iItemIndex].Description = strText;
            }
        }

        public String GetItemText(int iItemIndex)
        {
            // An index at or above the stored count returns this empty string.
            String strReturn = "";

            if (iItemIndex < _listRadioGroupItem.Count())
            {
                strReturn = _listRadioGroupItem[iItemIndex].Description;
            }

            return strReturn;
        }

        public int EnabledItems
        {
            get
            {
                return _iEnabledItems;
            }
            set
            {
                // Limits the count to between 0 and the number of stored items, so 5 becomes 3 and
                // 2 shows only the first two choices. The group is rebuilt from the start on every
                // assignment.
                _iEnabledItems = Math.Max(0,value);
                _iEnabledItems = Math.Min(_listRadioGroupItem.Count, _iEnabledItems);

                this.radioGroup1.Properties.Items.Clear();

                for (int i = 0; i < _iEnabledItems; ++i)
                {
                    this.radioGroup1.Properties.Items.Add(_listRadioGroupItem[i]);
                }
            }
        }

        /// <summary>
        /// Forwards the interface's Name to the control's own Name.
        /// </summary>
        String IPriorityItemSelection.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
    }
}
