using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace PriraRio
{
    public partial class ColoredWheel : DevExpress.XtraEditors.XtraUserControl, IColoredWheel, IDisposable
    {
        private DevExpress.XtraCharts.Series _series1 = new DevExpress.XtraCharts.Series("Series1", DevExpress.XtraCharts.ViewType.Doughnut);
        private int _iItemCount; // Global Arrays somehow in this form layer to process updates
        private System.Drawing.Color[] _cItemColor;
        private System.Drawing.Color[] _cItemColorDisabled;
        private int[] _iItemNumber;
        private DevExpress.XtraCharts.SeriesPoint[] _seriesPoints;

        private bool _bEnabled = true;

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_series1 != null)
                {
                    _series1.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Windows Form Designer generated code

        private void InitializeData()
        {
            chartControl1.Series.Clear();
            _series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            _series1.ShowInLegend = false;
            var d = _series1.View as DoughnutSeriesView;
            if (d != null)
            {
                d.HoleRadiusPercent = 85; // as a percentage of the radius, does not translate the center
                d.SweepDirection = PieSweepDirection.Counterclockwise;
                d.Rotation = 270;
                d.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
                d.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            }
            chartControl1.Series.Add(_series1);
        }

        private void UpdateEnabledStatus()
        {
            ((Control)this.chartControl1).Enabled = _bEnabled;
            ((Control)this.labelControl_Text).Enabled = _bEnabled;
            ((Control)this.labelControl_Description).Enabled = _bEnabled;
        }

        private void RefreshChart()
        {
            chartControl1.RefreshData();
            int iIndexMax = 0, iSum = 0;

            for (int i = 0; i < _iItemCount; i++)
            {
                iSum += _iItemNumber[i];
                if (_iItemNumber[i] > _iItemNumber[iIndexMax])
                { iIndexMax = i; }
            }
        }
        #endregion

        public ColoredWheel()
        {
            InitializeComponent();
            KillerUtils.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
            InitializeData();
            RefreshChart(); // Initial State
        }

        #region IColoredWheel

        #region Public Custom Operations

        // Design time properties
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public System.Drawing.Color TextColor
        {
            get
            {
                return this.labelControl_Text.ForeColor;
            }
            set
            {
                this.labelControl_Text.ForeColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public System.Drawing.Color DescriptionColor
        {
            get
            {
                return this.labelControl_Description.ForeColor;
            }
            set
            {
                this.labelControl_Description.ForeColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public override string Text
        {
            get
            {
                return this.labelControl_Text.Text;
            }
            set
            {
                this.labelControl_Text.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public string Description
        {
            get
            {
                return this.labelControl_Description.Text;
            }
            set
            {
                this.labelControl_Description.Text = value;
                this.labelControl_Description.Visible = this.labelControl_Description.Text.Trim() != "";
            }
        }

        public int ItemCount
        {
            get { return _iItemCount; }
            set { InitializeArrays(value); }
        }

        public System.Drawing.Color GetItemColor(int iIndex)
        {
            if ((iIndex >= 0) && (iIndex < _iItemCount))
            {
                return _cItemColor[iIndex];
            }
            else
                throw new IndexOutOfRangeException();
        }

        public System.Drawing.Color GetItemDisabledColor(int iIndex)
        {
            if ((iIndex >= 0) && (iIndex < _iItemCount))
            {
                return _cItemColorDisabled[iIndex];
            }
            else
                throw new IndexOutOfRangeException();
        }

        public int GetItemNumber(int iIndex)
        {
            if ((iIndex >= 0) && (iIndex < _iItemCount))
            {
                return _iItemNumber[iIndex];
            }
            else
                throw new IndexOutOfRangeException();
        }

        public void SetItemColor(int iIndex, System.Drawing.Color colorItem, System.Drawing.Color colorItemDisabled)
        {
            if ((iIndex >= 0) && (iIndex < _iItemCount))
            {
                _cItemColor[iIndex] = colorItem;
                _cItemColorDisabled[iIndex] = colorItemDisabled;
                _seriesPoints[iIndex].Color = colorItem;
            }
            else
                throw new IndexOutOfRangeException();
        }

        // Set number of arrays
        private void InitializeArrays(int iCount)
        {
            _iItemCount = iCount;
            _cItemColor = new System.Drawing.Color[iCount];
            _cItemColorDisabled = new System.Drawing.Color[iCount];
            _iItemNumber = new int[iCount];

            _seriesPoints = new DevExpress.XtraCharts.SeriesPoint[iCount];

            _series1.Points.Clear();
            for (int i = 0; i < iCount; i++)
            {
                _seriesPoints[i] = new DevExpress.XtraCharts.SeriesPoint(i.ToString(), new double[1]);
                _seriesPoints[i].Color = System.Drawing.Color.Transparent; // none by default
                _series1.Points.Add(_seriesPoints[i]);
            }
        }

        public void SetItemNumbers(int[] arrayiNumber)
        {
            if ((_iItemNumber == null) || (arrayiNumber.Length != _iItemCount))
                InitializeArrays(arrayiNumber.Length);

            int[] iPercentage = new int[_iItemCount]; // Percentage Representation
            arrayiNumber.CopyTo(iPercentage, 0);

            int iSum = 0;
            foreach (int iNonZero in arrayiNumber)
            { iSum += iNonZero; }

            if (iSum > 100)
            {
                for (int i = 0; i < _iItemCount; i++)
                { iPercentage[i] = (arrayiNumber[i] * 100) / iSum; }
            }
            
            for (int i = 0; i < _iItemCount; i++)
            {
                _iItemNumber[i] =  arrayiNumber[i];
                _seriesPoints[i].Values[0] = iPercentage[i];
            }
            RefreshChart();
        }

        // Note This works both ways, needs to update the UI through the update procedure
        public bool Enabled
        {
            get { return _bEnabled; }
            set { _bEnabled = value; UpdateEnabledStatus(); return; }
        }

        #endregion

        #endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColoredWheel));
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.labelControl_Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Description = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // chartControl1
            // 
            this.chartControl1.BackColor = System.Drawing.Color.Transparent;
            this.chartControl1.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.EmptyChartText.TextColor = System.Drawing.Color.Transparent;
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            // 
            // labelControl_Text
            // 
            resources.ApplyResources(this.labelControl_Text, "labelControl_Text");
            this.labelControl_Text.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Text.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Text.Appearance.FontSizeDelta")));
            this.labelControl_Text.Appearance.Options.UseBackColor = true;
            this.labelControl_Text.Appearance.Options.UseFont = true;
            this.labelControl_Text.Appearance.Options.UseTextOptions = true;
            this.labelControl_Text.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Text.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Text.Name = "labelControl_Text";
            // 
            // labelControl_Description
            // 
            resources.ApplyResources(this.labelControl_Description, "labelControl_Description");
            this.labelControl_Description.Appearance.Options.UseTextOptions = true;
            this.labelControl_Description.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Description.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Description.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Description.Name = "labelControl_Description";
            // 
            // ColoredWheel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_Text);
            this.Controls.Add(this.labelControl_Description);
            this.Controls.Add(this.chartControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "ColoredWheel";
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Text;
        private DevExpress.XtraEditors.LabelControl labelControl_Description;
    }
}
