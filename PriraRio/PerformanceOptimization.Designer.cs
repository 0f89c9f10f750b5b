using DevExpress.XtraEditors;
using MivaVio;
using System.Drawing;
using System;
using System.ComponentModel;

using System.Windows.Forms;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;
using MibeDor;

namespace PriraRio
{
    public class PerformanceOptimization : XtraUserControl, IPerformanceOptimization
    {
        public event EventHandler MouseClicked;
        int _iNumberOptimizations = 0;
        private Color _colroHighlightBorder = Color.Transparent;
        private int _iHighlightBorderWidth = 3;
        private bool _bHighLightBorderVisible = false;
        string _strOptimizations;

        public PerformanceOptimization()
        {
            InitializeComponent();
            this.EnrolControlsInAutoForegroundColorUpdate();

            _strOptimizations = labelControl_NumberOptimizations.Text;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_bHighLightBorderVisible && _colroHighlightBorder!=Color.Transparent)
            {
                SolidBrush brhHighlightBorder = new SolidBrush(_colroHighlightBorder);
                Rectangle rctRectTop = new Rectangle(0, 0, this.Width, _iHighlightBorderWidth);
                e.Graphics.FillRectangle(brhHighlightBorder, rctRectTop);
                rctRectTop = new Rectangle(this.Width- _iHighlightBorderWidth, 0, this.Width, this.Height);
                e.Graphics.FillRectangle(brhHighlightBorder, rctRectTop);
                rctRectTop = new Rectangle(0, this.Height- _iHighlightBorderWidth, this.Width, this.Height);
                e.Graphics.FillRectangle(brhHighlightBorder, rctRectTop);
                rctRectTop = new Rectangle(0, 0, _iHighlightBorderWidth, this.Height);
                e.Graphics.FillRectangle(brhHighlightBorder, rctRectTop);
                brhHighlightBorder.Dispose();
            }
        }

        public int NumberOptimizations
        {
            get
            {
                return _iNumberOptimizations;
            }
            set
            {
                _iNumberOptimizations = value;
                labelControl_NumberOptimizations.Text = string.Format(_strOptimizations, _iNumberOptimizations);
            }
        }

        public bool HighlightBorderVisible
        {
            get
            {
                return _bHighLightBorderVisible;
            }
            set
            {
                _bHighLightBorderVisible = value;
                Refresh();
            }
        }

        public bool ShowMoreInfo
        {
            get
            {
                return labelControl_MoreInfo.Visible;
            }
            set
            {
                labelControl_MoreInfo.Visible = value;
            }
        }

        public Color HighlightBorderColor
        {
            get
            {
                return _colroHighlightBorder;
            }
            set
            {
                _colroHighlightBorder = value;
                Refresh();
            }
        }

        public int HighlightBorderWidth
        {
            get
            {
                return _iHighlightBorderWidth;
            }
            set
            {
                _iHighlightBorderWidth = value;
                Refresh();
            }
        }

        void OnMouseClick(object sender, EventArgs e)
        {
            if (MouseClicked != null)
                MouseClicked(this, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformanceOptimization));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_NumberOptimizations = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new PriraRio.Panel_Skinned();
            this.labelControl_MoreInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelControl_NumberOptimizations
            // 
            resources.ApplyResources(this.labelControl_NumberOptimizations, "labelControl_NumberOptimizations");
            this.labelControl_NumberOptimizations.Name = "labelControl_NumberOptimizations";
            this.labelControl_NumberOptimizations.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl_MoreInfo);
            this.panelControl1.Controls.Add(this.labelControl_NumberOptimizations);
            this.panelControl1.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.SkinItemName = "Panel_Darkest";
            this.panelControl1.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelControl_MoreInfo
            // 
            this.labelControl_MoreInfo.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_MoreInfo.Appearance.FontStyleDelta")));
            this.labelControl_MoreInfo.Appearance.Options.UseFont = true;
            this.labelControl_MoreInfo.Appearance.Options.UseTextOptions = true;
            this.labelControl_MoreInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl_MoreInfo, "labelControl_MoreInfo");
            this.labelControl_MoreInfo.Name = "labelControl_MoreInfo";
            this.labelControl_MoreInfo.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // PerformanceOptimization
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "PerformanceOptimization";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private LabelControl labelControl3;
        private LabelControl labelControl_NumberOptimizations;
        private Panel_Skinned panelControl1;
        private LabelControl labelControl_MoreInfo;


    }
}
