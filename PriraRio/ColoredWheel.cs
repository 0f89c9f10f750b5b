using System.Drawing;
using DevExpress.XtraCharts;

namespace PriraRio
{
    public partial class ColoredWheel
    {
        private readonly DevExpress.XtraEditors.LabelControl labelControl_Description1 = new DevExpress.XtraEditors.LabelControl { Visible = false };

        private DoughnutSeriesView DoughnutView
        {
            get { return (DoughnutSeriesView)_series1.View; }
        }

        /// <summary>
        /// A second description line, placed under the first and shown only when it holds text.
        /// </summary>
        public string Description1
        {
            get { return this.labelControl_Description1.Text; }
            set
            {
                this.labelControl_Description1.Text = value;
                this.labelControl_Description1.Visible = this.labelControl_Description1.Text.Trim() != "";
                if (this.labelControl_Description1.Parent == null)
                {
                    this.Controls.Add(this.labelControl_Description1);
                    this.labelControl_Description1.BringToFront();
                }
                this.labelControl_Description1.SetBounds(labelControl_Description.Left, labelControl_Description.Bottom, labelControl_Description.Width, labelControl_Description.Height);
            }
        }

        public Color Description1Color
        {
            get { return this.labelControl_Description1.ForeColor; }
            set { this.labelControl_Description1.ForeColor = value; }
        }

        /// <summary>
        /// The hole as a percentage of the radius.
        /// </summary>
        public int HoleRadiusPercent
        {
            get { return DoughnutView.HoleRadiusPercent; }
            set { DoughnutView.HoleRadiusPercent = value; chartControl1.Invalidate(); }
        }

        public int Rotation
        {
            get { return DoughnutView.Rotation; }
            set { DoughnutView.Rotation = value; chartControl1.Invalidate(); }
        }
    }
}
