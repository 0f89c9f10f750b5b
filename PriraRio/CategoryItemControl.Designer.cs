namespace PriraRio
{
    partial class CategoryItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryItemControl));
            this.panelControl_Light = new PriraRio.Panel_Skinned();
            this.customChart1 = new PriraRio.CustomChart();
            this.labelControl_Down = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox_Down = new System.Windows.Forms.PictureBox();
            this.pictureBox_Up = new System.Windows.Forms.PictureBox();
            this.labelControl_Up = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Darkest = new PriraRio.Panel_Skinned();
            this.pictureEdit_CategoryNumber = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl_CategoryName = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Up = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).BeginInit();
            this.panelControl_Light.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Darkest)).BeginInit();
            this.panelControl_Darkest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_CategoryNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Light
            // 
            this.panelControl_Light.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl_Light.Appearance.Options.UseBackColor = true;
            this.panelControl_Light.Controls.Add(this.customChart1);
            this.panelControl_Light.Controls.Add(this.labelControl_Down);
            this.panelControl_Light.Controls.Add(this.pictureBox_Down);
            this.panelControl_Light.Controls.Add(this.pictureBox_Up);
            this.panelControl_Light.Controls.Add(this.labelControl_Up);
            resources.ApplyResources(this.panelControl_Light, "panelControl_Light");
            this.panelControl_Light.Name = "panelControl_Light";
            this.panelControl_Light.SkinItemName = "Panel_Light";
            // 
            // customChart1
            // 
            resources.ApplyResources(this.customChart1, "customChart1");
            this.customChart1.Legend_AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.customChart1.Legend_AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.customChart1.Legend_Title = "Legend Title";
            this.customChart1.Legend_Visible = false;
            this.customChart1.Name = "customChart1";
            this.customChart1.ReverseXAxis = false;
            this.customChart1.XAxisSuffix = null;
            this.customChart1.YAxisGridlinesCount = 3;
            this.customChart1.YAxisGridlinesVisible = false;
            this.customChart1.YAxisLabelTextPattern = "{V:#0.0}";
            this.customChart1.YAxisSuffix = null;
            // 
            // labelControl_Down
            // 
            resources.ApplyResources(this.labelControl_Down, "labelControl_Down");
            this.labelControl_Down.Name = "labelControl_Down";
            // 
            // pictureBox_Down
            // 
            resources.ApplyResources(this.pictureBox_Down, "pictureBox_Down");
            this.pictureBox_Down.BackgroundImage = global::PriraRio.Properties.Resources.Download;
            this.pictureBox_Down.Name = "pictureBox_Down";
            this.pictureBox_Down.TabStop = false;
            // 
            // pictureBox_Up
            // 
            resources.ApplyResources(this.pictureBox_Up, "pictureBox_Up");
            this.pictureBox_Up.BackgroundImage = global::PriraRio.Properties.Resources.Upload;
            this.pictureBox_Up.Name = "pictureBox_Up";
            this.pictureBox_Up.TabStop = false;
            // 
            // labelControl_Up
            // 
            resources.ApplyResources(this.labelControl_Up, "labelControl_Up");
            this.labelControl_Up.Name = "labelControl_Up";
            // 
            // panelControl_Darkest
            // 
            this.panelControl_Darkest.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.panelControl_Darkest.Appearance.Options.UseBackColor = true;
            this.panelControl_Darkest.Controls.Add(this.pictureEdit_CategoryNumber);
            this.panelControl_Darkest.Controls.Add(this.labelControl_CategoryName);
            this.panelControl_Darkest.Controls.Add(this.simpleButton_Up);
            this.panelControl_Darkest.Controls.Add(this.simpleButton_Down);
            resources.ApplyResources(this.panelControl_Darkest, "panelControl_Darkest");
            this.panelControl_Darkest.Name = "panelControl_Darkest";
            this.panelControl_Darkest.SkinItemName = "Panel_Darkest";
            // 
            // pictureEdit_CategoryNumber
            // 
            resources.ApplyResources(this.pictureEdit_CategoryNumber, "pictureEdit_CategoryNumber");
            this.pictureEdit_CategoryNumber.Name = "pictureEdit_CategoryNumber";
            this.pictureEdit_CategoryNumber.Properties.AllowFocused = false;
            this.pictureEdit_CategoryNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit_CategoryNumber.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_CategoryNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_CategoryNumber.Properties.ReadOnly = true;
            this.pictureEdit_CategoryNumber.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEdit_CategoryNumber.Properties.ShowMenu = false;
            this.pictureEdit_CategoryNumber.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEdit_CategoryNumber.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit_CategoryNumber.Properties.SvgImageSize = new System.Drawing.Size(24, 24);
            this.pictureEdit_CategoryNumber.UseDirectXPaint = DevExpress.Utils.DefaultBoolean.False;
            // 
            // labelControl_CategoryName
            // 
            resources.ApplyResources(this.labelControl_CategoryName, "labelControl_CategoryName");
            this.labelControl_CategoryName.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.labelControl_CategoryName.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_CategoryName.Appearance.FontSizeDelta")));
            this.labelControl_CategoryName.Appearance.Options.UseBackColor = true;
            this.labelControl_CategoryName.Appearance.Options.UseFont = true;
            this.labelControl_CategoryName.Appearance.Options.UseTextOptions = true;
            this.labelControl_CategoryName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_CategoryName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_CategoryName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_CategoryName.AutoEllipsis = true;
            this.labelControl_CategoryName.Name = "labelControl_CategoryName";
            // 
            // simpleButton_Up
            // 
            resources.ApplyResources(this.simpleButton_Up, "simpleButton_Up");
            this.simpleButton_Up.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButton_Up.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.simpleButton_Up.ImageOptions.SvgImage = global::PriraRio.Properties.Resources.UpArrow;
            this.simpleButton_Up.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Up.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButton_Up.Name = "simpleButton_Up";
            this.simpleButton_Up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButton_Up.ShowToolTips = false;
            this.simpleButton_Up.Click += new System.EventHandler(this.simpleButton_Up_Click);
            // 
            // simpleButton_Down
            // 
            resources.ApplyResources(this.simpleButton_Down, "simpleButton_Down");
            this.simpleButton_Down.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButton_Down.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.simpleButton_Down.ImageOptions.SvgImage = global::PriraRio.Properties.Resources.DownArrow;
            this.simpleButton_Down.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Down.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButton_Down.Name = "simpleButton_Down";
            this.simpleButton_Down.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButton_Down.ShowToolTips = false;
            this.simpleButton_Down.Click += new System.EventHandler(this.simpleButton_Down_Click);
            // 
            // CategoryItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl_Light);
            this.Controls.Add(this.panelControl_Darkest);
            resources.ApplyResources(this, "$this");
            this.Name = "CategoryItemControl";
            this.SizeChanged += new System.EventHandler(this.CategoryItemControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).EndInit();
            this.panelControl_Light.ResumeLayout(false);
            this.panelControl_Light.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Darkest)).EndInit();
            this.panelControl_Darkest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_CategoryNumber.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private PriraRio.CustomChart customChart1;
        private System.Windows.Forms.PictureBox pictureBox_Down;
        private System.Windows.Forms.PictureBox pictureBox_Up;
        private DevExpress.XtraEditors.LabelControl labelControl_Down;
        private DevExpress.XtraEditors.LabelControl labelControl_Up;
        private DevExpress.XtraEditors.LabelControl labelControl_CategoryName;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Up;
        private Panel_Skinned panelControl_Light;
        private Panel_Skinned panelControl_Darkest;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_CategoryNumber;
    }
}
