/*
 * Displays two grids of property-and-value rows under a title. Clicks on its settings button are
 * relayed as ButtonClicked, sent with this control as sender and the original event arguments.
 */
using System;
using System.Collections.Generic;

namespace PriraRio {
    public partial class SettingsInfo : DevExpress.XtraEditors.XtraUserControl, ISettingsInfo {
        public SettingsInfo() {
            this.InitializeComponent();
            this.simpleButton_settings.Click += new EventHandler(this.simpleButton_settings_Click);
        }

        void simpleButton_settings_Click(
            object sender,
            EventArgs e) {
            // With no subscribers, the click is dropped.
            if (this.ButtonClicked != null) {
                this.ButtonClicked.Invoke(this, e);
            }
        }

        public void BindListTopDetails(List<PropertyValueSetting> listPropertyValueSetting) {
            // Assigning replaces whatever the grid showed before; the bottom grid is bound the
            // same way.
            this.gridControl_top.DataSource = listPropertyValueSetting;
        }

        public void BindListBottomDetails(List<PropertyValueSetting> listPropertyValueSetting) {
            this.gridControl_bottom.DataSource = listPropertyValueSetting;
        }

        public event EventHandler ButtonClicked;
    }
}
