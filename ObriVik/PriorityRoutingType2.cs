using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ObriVik
{
    /// <summary>
    /// The routing form for the type 2 routing manager: the type 1 priority grid, plus the
    /// "maximum" automatic mapping switch and the service's interface type order and minimum
    /// signal strength.
    /// </summary>
    public class PriorityRoutingType2 : PriorityRoutingType1, IPriorityRoutingTypeX
    {
        private readonly CheckEdit _checkEditMaxAutomaticPriorityMapping = new CheckEdit();
        private readonly LabelControl _labelControlTypeOrder = new LabelControl();
        private int _iSignalStrengthMinimum;

        public new event EventHandler<DataEventArgs<bool>> MaxAutomaticPriorityMappingChanged;

        public PriorityRoutingType2(int iEnabledCount) : base(iEnabledCount)
        {
            _checkEditMaxAutomaticPriorityMapping.Text = "Maximum";
            _checkEditMaxAutomaticPriorityMapping.Dock = DockStyle.Bottom;
            _checkEditMaxAutomaticPriorityMapping.CheckedChanged += (s, e) =>
                MaxAutomaticPriorityMappingChanged?.Invoke(this, new DataEventArgs<bool>(_checkEditMaxAutomaticPriorityMapping.Checked));
            _labelControlTypeOrder.Dock = DockStyle.Bottom;
            PanelMain.Controls.Add(_checkEditMaxAutomaticPriorityMapping);
            PanelMain.Controls.Add(_labelControlTypeOrder);
        }

        public new bool MaxAutomaticPriorityMapping
        {
            get { return _checkEditMaxAutomaticPriorityMapping.Checked; }
            set { _checkEditMaxAutomaticPriorityMapping.Checked = value; }
        }

        private List<string> _listTypeOrder = new List<string>();

        public void SetTypeOrder(List<string> listTypeOrder)
        {
            _listTypeOrder = new List<string>(listTypeOrder);
            UpdateTypeOrderText();
        }

        public int SignalStrengthMinimum
        {
            set
            {
                _iSignalStrengthMinimum = value;
                UpdateTypeOrderText();
            }
        }

        private void UpdateTypeOrderText()
        {
            _labelControlTypeOrder.Text = string.Join(" > ", _listTypeOrder) + "  (" + _iSignalStrengthMinimum + "%)";
        }
    }
}
