/*
 * Presents six priority rows, each with a selector over up to three interface columns, plus
 * toggles for automatic mapping and multi-interface use. The constructor builds the layout and
 * then sets EnabledCount, which fills the row array that every other member indexes, so that
 * setter must run before the rest. Interface names come in through SetItemText, picks are read and
 * written by 1-based priority, and toggle and Apply changes go out through events.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Svg;
using KillerTypes;
using PriraRio;

namespace ObriVik
{
    public partial class PriorityRoutingType1 : DevExpress.XtraEditors.XtraForm, IPriorityRoutingTypeX
    {
        /// <summary>
        /// Matches the six row selectors the designer places in tableLayoutPanel1.
        /// </summary>
        private const int _iMaxItemSelections = 6;
        /// <summary>
        /// Number of interface columns in use; item indexes at or above it are ignored by
        /// SetItemText and GetItemText.
        /// </summary>
        private int _iEnabledCount = 0;
        /// <summary>
        /// Last seen toggle state, used by the Toggled handler to raise
        /// AutomaticPriorityMappingChanged only on a real change.
        /// </summary>
        private bool _bAutomaticPriorityMapping = false;
        private bool _bSelectedItemsReadOnly = false;

        public event EventHandler<DataEventArgs<Boolean>> AutomaticPriorityMappingChanged;
        public event EventHandler<DataEventArgs<Boolean>> MaxAutomaticPriorityMappingChanged;
        public event EventHandler ApplyPressed;
        private PriorityItemSelection[] arrayPriorityItemSelection = new PriorityItemSelection[_iMaxItemSelections];

        public PriorityRoutingType1(int iEnabledCount)
        {
            InitializeComponent();
            PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            tableLayoutPanel1.BackColor = this.tableLayoutPanel1.BackColor;

            // Seeds the cached state so the first Toggled event compares against the actual start
            // value.
            _bAutomaticPriorityMapping = toggleSwitch_AutomaticPriorityMapping.IsOn;
            // Apply is only useful for manual mapping, so it starts disabled when automatic
            // mapping is on.
            simpleButton_Apply.Enabled = !AutomaticPriorityMapping;
            EnabledCount = iEnabledCount;
        }

        public Boolean MultiInterfaceEnabled
        {
            get
            {
                return toggleSwitch_MultiInterfaceEnabled.IsOn;
            }
            set
            {
                toggleSwitch_MultiInterfaceEnabled.IsOn = value;
            }
        }

        public DevExpress.XtraEditors.PanelControl PanelMain { get { return panelControl_Body; } }

        public int EnabledCount
        {
            set 
            {
                _iEnabledCount = Math.Max(0, value);
                // Caps the count at the column count of the interface-name table.
                _iEnabledCount = Math.Min(tableLayoutPanelInterfaceNames.ColumnCount, value);
                // The row array is filled only here, so GetIndexSelected and the other row
                // accessors depend on this setter having run.
                arrayPriorityItemSelection[0] = priorityItemSelection1;
                arrayPriorityItemSelection[1] = priorityItemSelection2;
                arrayPriorityItemSelection[2] = priorityItemSelection3;
                arrayPriorityItemSelection[3] = priorityItemSelection4;
                arrayPriorityItemSelection[4] = priorityItemSelection5;
                arrayPriorityItemSelection[5] = priorityItemSelection6;

                for (int i = 0; i < arrayPriorityItemSelection.Count(); i++)
                {
                    arrayPriorityItemSelection[i].EnabledItems = _iEnabledCount;
                }

                for (int i = 0; i < tableLayoutPanelInterfaceNames.ColumnCount; i++)
                {
                    if (i < _iEnabledCount)
                    {
                        // Integer division before the cast, so 3 columns get 33 each and 2 get 50;
                        // with a count of 0 this branch never runs, so there is no division by
                        // zero.
                        tableLayoutPanelInterfaceNames.ColumnStyles[i].Width = (float)(100 / _iEnabledCount);
                    }
                    else
                    {
                        // A zero width hides the header of an unused interface.
                        tableLayoutPanelInterfaceNames.ColumnStyles[i].Width = 0;
                    }

                }
            }

        }

        public int PriorityCount
        {
            get
            {
                return arrayPriorityItemSelection.Count();
            }
        }

        public int GetIndexSelected(int iPriority)
        {
            // -1 is returned for a priority past the last row.
            int iReturn = -1;
            // Priorities are 1-based: priority 1 reads priorityItemSelection1 at index 0, and
            // priority 7 becomes 6, which fails the check and returns -1.
            iPriority--;
            if (iPriority < PriorityCount)
            {
                iReturn = arrayPriorityItemSelection[iPriority].SelectedIndex;
            }
            return iReturn;
        }

        public void SetIndexSelected(int iPriority, int iSelection)
        {
            iPriority--;
            // A priority past the last row is ignored.
            if (iPriority < PriorityCount)
            {
                arrayPriorityItemSelection[iPriority].SelectedIndex = iSelection; 
            }
        }

        public void SetItemText(int iItemIndex, String strDescription, String strText, String strMACAddress)
        {
            if (iItemIndex < _iEnabledCount)
            {
                // Every row gets the same text at this item index, so every row offers the same
                // interfaces.
                for (int i = 0; i < arrayPriorityItemSelection.Count(); i++)
                {
                    arrayPriorityItemSelection[i].SetItemText(iItemIndex, strText);
                }

                // Only three header labels exist, so a description is shown only for indexes 0 to
                // 2.
                switch (iItemIndex)
                {
                    case 0:
                        labelControl_Interface1.Text = strDescription;
                        break;
                    case 1:
                        labelControl_Interface2.Text = strDescription;
                        break;
                    case 2:
                        labelControl_Interface3.Text = strDescription;
                        break;

                }
            }
        }
        public String GetItemText(int iItemIndex)
        {
            String strItem = "";
            if (iItemIndex < _iEnabledCount)
            {
                // Reads the first row, since SetItemText writes the same text into every row.
                strItem = arrayPriorityItemSelection[0].GetItemText(iItemIndex);
            }
            return strItem;
        }
        public Boolean AutomaticPriorityMapping 
        {
            get
            {
                return toggleSwitch_AutomaticPriorityMapping.IsOn;
            }
            set
            {
                toggleSwitch_AutomaticPriorityMapping.IsOn = value;
            }
        }

        public Boolean MaxAutomaticPriorityMapping
        {
            get
            {
                // Always false; the setter discards its value.
                return false;
            }
            set
            {
               
            }
        }

        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // Acts only on a change, so repeated sets do not touch the child controls.
                if (base.Enabled != value)
                {
                    base.Enabled = value;

                    SelectedItemsReadOnly = !value;
                    // Re-enabling turns Apply back on whatever the automatic-mapping state.
                    simpleButton_Apply.Enabled = value;
                    toggleSwitch_AutomaticPriorityMapping.Enabled = value;
                }
            }

        }

        public Boolean SelectedItemsReadOnly
        {
            get
            {
                return _bSelectedItemsReadOnly;
            }
            set
            {
                // Only a change walks the rows, disabling each selector when read-only.
                if (_bSelectedItemsReadOnly != value)
                {
                    _bSelectedItemsReadOnly = value;
                    for (int i = 0; i < arrayPriorityItemSelection.Count(); i++)
                    {
                        arrayPriorityItemSelection[i].Enabled = !value;
                    }
                }
            }
        }
        private void toggleSwitch_AutomaticPriorityMapping_Toggled(object sender, EventArgs e)
        {
            
            // With no subscriber, neither the cache nor the Apply button is updated.
            if (AutomaticPriorityMappingChanged != null)
            {
                if (_bAutomaticPriorityMapping != AutomaticPriorityMapping)
                {
                    _bAutomaticPriorityMapping = AutomaticPriorityMapping;
                    simpleButton_Apply.Enabled = !AutomaticPriorityMapping;
                    AutomaticPriorityMappingChanged(this, new DataEventArgs<Boolean>(AutomaticPriorityMapping));
                }
            }
        }

        public Boolean OKButtonVisible
        {
            get { return simpleButton_OK.Visible; }
            set
            {
                simpleButton_OK.Visible = value;
                // OK and Apply are never visible together.
                simpleButton_Apply.Visible = !value;
            }
        }

        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            if (ApplyPressed != null)
            {
                // Passes null as the event arguments.
                ApplyPressed(this, null);
            }
        }

        private void PriorityRoutingType1_SizeChanged(object sender, EventArgs e)
        {
            // Reverts any maximize to normal size.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }
        public void SetItemNameAndImage(int iPriority, String strName, SvgImage sVGImage)
        {
            int iIndex = iPriority - 1;
            // Both bounds are checked here, so priority 0 or 7 is ignored.
            if (iIndex >= 0 && iIndex < this.arrayPriorityItemSelection.Count())
            {
                // Replaces the row label, which the designer sets to the row number.
                this.arrayPriorityItemSelection[iIndex].TextLabel = strName;
                this.arrayPriorityItemSelection[iIndex].SVGImage = sVGImage;
            }
        }
    }
}
