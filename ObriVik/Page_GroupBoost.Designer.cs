using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriVik {
    public partial class Page_GroupBoost {

        System.Windows.Forms.Control KillerAddIn.IKillerWindowedAddIn.Parent {
            set { Parent = value; }
            get { return Parent; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_GroupBoost));
            this.panelControl_Setting = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_GroupBoost = new DevExpress.XtraEditors.ToggleSwitch();
            this.checkEdit_Auto = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_Status = new PriraRio.Panel_Skinned();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.panelControl_TitleGradient2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_AvailableColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_FreedColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Freed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Available = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_GBFreed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_GBFreedLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_TotalMemory = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.coloredWheel_Memory = new PriraRio.ColoredWheel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ServicesCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Services = new PriraRio.Panel_Skinned();
            this.listBoxMemoryColors = new System.Windows.Forms.ListBox();
            this.panelControl_TitleGradient3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Reset = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new PriraRio.AccessibleGridView();
            this.gridColumn_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Check = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grideColumn_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Setting)).BeginInit();
            this.panelControl_Setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_GroupBoost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Auto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).BeginInit();
            this.panelControl_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Services)).BeginInit();
            this.panelControl_Services.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Setting
            // 
            this.panelControl_Setting.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panelControl_Setting.Appearance.Options.UseBackColor = true;
            this.panelControl_Setting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Setting.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl_Setting.Controls.Add(this.labelControl2);
            this.panelControl_Setting.Controls.Add(this.toggleSwitch_GroupBoost);
            this.panelControl_Setting.Controls.Add(this.checkEdit_Auto);
            resources.ApplyResources(this.panelControl_Setting, "panelControl_Setting");
            this.panelControl_Setting.Name = "panelControl_Setting";
            this.panelControl_Setting.SkinItemName = "Panel_Section";
            this.panelControl_Setting.Click += new System.EventHandler(this.RemoveFocusOnClick);
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient1.Appearance.GradientMode")));
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // toggleSwitch_GroupBoost
            // 
            resources.ApplyResources(this.toggleSwitch_GroupBoost, "toggleSwitch_GroupBoost");
            this.toggleSwitch_GroupBoost.Name = "toggleSwitch_GroupBoost";
            this.toggleSwitch_GroupBoost.Properties.AccessibleName = resources.GetString("toggleSwitch_GroupBoost.Properties.AccessibleName");
            this.toggleSwitch_GroupBoost.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_GroupBoost.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_GroupBoost.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_GroupBoost.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_GroupBoost.Properties.OffText = resources.GetString("toggleSwitch_GroupBoost.Properties.OffText");
            this.toggleSwitch_GroupBoost.Properties.OnText = resources.GetString("toggleSwitch_GroupBoost.Properties.OnText");
            this.toggleSwitch_GroupBoost.Properties.ThumbWidth = 20;
            this.toggleSwitch_GroupBoost.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitch_GroupBoost.Toggled += new System.EventHandler(this.toggleSwitch_GroupBoost_Toggled);
            // 
            // checkEdit_Auto
            // 
            resources.ApplyResources(this.checkEdit_Auto, "checkEdit_Auto");
            this.checkEdit_Auto.Name = "checkEdit_Auto";
            this.checkEdit_Auto.Properties.AccessibleName = resources.GetString("checkEdit_Auto.Properties.AccessibleName");
            this.checkEdit_Auto.Properties.Caption = resources.GetString("checkEdit_Auto.Properties.Caption");
            this.checkEdit_Auto.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Auto.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.checkEdit_Auto.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEdit_Auto.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.checkEdit_Auto.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEdit_Auto.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.checkEdit_Auto.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEdit_Auto.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.checkEdit_Auto.CheckedChanged += new System.EventHandler(this.checkEdit_Auto_CheckedChanged);
            // 
            // panelControl_Status
            // 
            resources.ApplyResources(this.panelControl_Status, "panelControl_Status");
            this.panelControl_Status.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelControl_Status.Appearance.Options.UseBackColor = true;
            this.panelControl_Status.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Status.Controls.Add(this.separatorControl1);
            this.panelControl_Status.Controls.Add(this.panelControl_TitleGradient2);
            this.panelControl_Status.Controls.Add(this.labelControl7);
            this.panelControl_Status.Controls.Add(this.labelControl6);
            this.panelControl_Status.Controls.Add(this.labelControl_AvailableColor);
            this.panelControl_Status.Controls.Add(this.labelControl_FreedColor);
            this.panelControl_Status.Controls.Add(this.labelControl_Freed);
            this.panelControl_Status.Controls.Add(this.labelControl_Available);
            this.panelControl_Status.Controls.Add(this.labelControl_GBFreed);
            this.panelControl_Status.Controls.Add(this.labelControl_GBFreedLabel);
            this.panelControl_Status.Controls.Add(this.labelControl_TotalMemory);
            this.panelControl_Status.Controls.Add(this.labelControl4);
            this.panelControl_Status.Controls.Add(this.coloredWheel_Memory);
            this.panelControl_Status.Controls.Add(this.labelControl3);
            this.panelControl_Status.Controls.Add(this.labelControl_ServicesCount);
            this.panelControl_Status.Controls.Add(this.labelControl5);
            this.panelControl_Status.Name = "panelControl_Status";
            this.panelControl_Status.SkinItemName = "Panel_Section";
            this.panelControl_Status.Click += new System.EventHandler(this.RemoveFocusOnClick);
            // 
            // separatorControl1
            // 
            this.separatorControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Name = "separatorControl1";
            // 
            // panelControl_TitleGradient2
            // 
            this.panelControl_TitleGradient2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient2.Appearance.GradientMode")));
            this.panelControl_TitleGradient2.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient2, "panelControl_TitleGradient2");
            this.panelControl_TitleGradient2.Name = "panelControl_TitleGradient2";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.Options.UseBackColor = true;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl7.ImageOptions.SvgImage = global::ObriVik.Properties.Resources.Memory;
            this.labelControl7.ImageOptions.SvgImageSize = new System.Drawing.Size(22, 16);
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl6.ImageOptions.SvgImage = global::ObriVik.Properties.Resources.CheckMark;
            this.labelControl6.ImageOptions.SvgImageSize = new System.Drawing.Size(22, 22);
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl_AvailableColor
            // 
            this.labelControl_AvailableColor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(255)))));
            this.labelControl_AvailableColor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_AvailableColor.Appearance.Font")));
            this.labelControl_AvailableColor.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl_AvailableColor.Appearance.Options.UseBackColor = true;
            this.labelControl_AvailableColor.Appearance.Options.UseFont = true;
            this.labelControl_AvailableColor.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl_AvailableColor, "labelControl_AvailableColor");
            this.labelControl_AvailableColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_AvailableColor.Name = "labelControl_AvailableColor";
            // 
            // labelControl_FreedColor
            // 
            this.labelControl_FreedColor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(187)))), ((int)(((byte)(0)))));
            this.labelControl_FreedColor.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.labelControl_FreedColor, "labelControl_FreedColor");
            this.labelControl_FreedColor.Name = "labelControl_FreedColor";
            // 
            // labelControl_Freed
            // 
            this.labelControl_Freed.AllowHtmlString = true;
            this.labelControl_Freed.Appearance.Options.UseTextOptions = true;
            this.labelControl_Freed.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Freed.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Freed.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Freed.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Freed.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Freed.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Freed.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl_Freed, "labelControl_Freed");
            this.labelControl_Freed.Name = "labelControl_Freed";
            // 
            // labelControl_Available
            // 
            this.labelControl_Available.AllowHtmlString = true;
            this.labelControl_Available.Appearance.Options.UseTextOptions = true;
            this.labelControl_Available.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Available.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Available.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Available.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Available.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_Available.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Available.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl_Available, "labelControl_Available");
            this.labelControl_Available.Name = "labelControl_Available";
            // 
            // labelControl_GBFreed
            // 
            this.labelControl_GBFreed.AllowHtmlString = true;
            this.labelControl_GBFreed.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_GBFreed.Appearance.FontSizeDelta")));
            this.labelControl_GBFreed.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_GBFreed.Appearance.FontStyleDelta")));
            this.labelControl_GBFreed.Appearance.Options.UseFont = true;
            this.labelControl_GBFreed.Appearance.Options.UseTextOptions = true;
            this.labelControl_GBFreed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl_GBFreed, "labelControl_GBFreed");
            this.labelControl_GBFreed.Name = "labelControl_GBFreed";
            // 
            // labelControl_GBFreedLabel
            // 
            this.labelControl_GBFreedLabel.AllowHtmlString = true;
            this.labelControl_GBFreedLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_GBFreedLabel.Appearance.FontSizeDelta")));
            this.labelControl_GBFreedLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_GBFreedLabel.Appearance.FontStyleDelta")));
            this.labelControl_GBFreedLabel.Appearance.Options.UseFont = true;
            this.labelControl_GBFreedLabel.Appearance.Options.UseTextOptions = true;
            this.labelControl_GBFreedLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_GBFreedLabel.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_GBFreedLabel.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_GBFreedLabel.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_GBFreedLabel.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl_GBFreedLabel.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_GBFreedLabel.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl_GBFreedLabel, "labelControl_GBFreedLabel");
            this.labelControl_GBFreedLabel.Name = "labelControl_GBFreedLabel";
            // 
            // labelControl_TotalMemory
            // 
            this.labelControl_TotalMemory.AllowHtmlString = true;
            this.labelControl_TotalMemory.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_TotalMemory.Appearance.FontSizeDelta")));
            this.labelControl_TotalMemory.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_TotalMemory.Appearance.FontStyleDelta")));
            this.labelControl_TotalMemory.Appearance.Options.UseFont = true;
            this.labelControl_TotalMemory.Appearance.Options.UseTextOptions = true;
            this.labelControl_TotalMemory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl_TotalMemory, "labelControl_TotalMemory");
            this.labelControl_TotalMemory.Name = "labelControl_TotalMemory";
            // 
            // labelControl4
            // 
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl4.Appearance.FontSizeDelta")));
            this.labelControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl4.Appearance.FontStyleDelta")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl4.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl4.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl4.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl4.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl4.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl4.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // coloredWheel_Memory
            // 
            this.coloredWheel_Memory.Description = "";
            this.coloredWheel_Memory.Description1 = "";
            this.coloredWheel_Memory.Description1Color = System.Drawing.Color.Black;
            this.coloredWheel_Memory.DescriptionColor = System.Drawing.Color.Black;
            this.coloredWheel_Memory.HoleRadiusPercent = 75;
            this.coloredWheel_Memory.ItemCount = 1;
            resources.ApplyResources(this.coloredWheel_Memory, "coloredWheel_Memory");
            this.coloredWheel_Memory.Name = "coloredWheel_Memory";
            this.coloredWheel_Memory.Rotation = 270;
            this.coloredWheel_Memory.TabStop = false;
            this.coloredWheel_Memory.TextColor = System.Drawing.Color.Black;
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl3.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl3.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl3.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl3.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl3.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl3.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl_ServicesCount
            // 
            this.labelControl_ServicesCount.AllowHtmlString = true;
            resources.ApplyResources(this.labelControl_ServicesCount, "labelControl_ServicesCount");
            this.labelControl_ServicesCount.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_ServicesCount.Appearance.FontSizeDelta")));
            this.labelControl_ServicesCount.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_ServicesCount.Appearance.FontStyleDelta")));
            this.labelControl_ServicesCount.Appearance.Options.UseFont = true;
            this.labelControl_ServicesCount.Appearance.Options.UseTextOptions = true;
            this.labelControl_ServicesCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_ServicesCount.Name = "labelControl_ServicesCount";
            // 
            // labelControl5
            // 
            this.labelControl5.AllowHtmlString = true;
            this.labelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl5.Appearance.FontSizeDelta")));
            this.labelControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl5.Appearance.FontStyleDelta")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl5.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl5.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl5.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl5.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl5.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl5.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // panelControl_Services
            // 
            resources.ApplyResources(this.panelControl_Services, "panelControl_Services");
            this.panelControl_Services.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelControl_Services.Appearance.Options.UseBackColor = true;
            this.panelControl_Services.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Services.Controls.Add(this.listBoxMemoryColors);
            this.panelControl_Services.Controls.Add(this.panelControl_TitleGradient3);
            this.panelControl_Services.Controls.Add(this.labelControl1);
            this.panelControl_Services.Controls.Add(this.simpleButton_Reset);
            this.panelControl_Services.Controls.Add(this.gridControl1);
            this.panelControl_Services.Name = "panelControl_Services";
            this.panelControl_Services.SkinItemName = "Panel_Section";
            this.panelControl_Services.Click += new System.EventHandler(this.RemoveFocusOnClick);
            // 
            // listBoxMemoryColors
            // 
            this.listBoxMemoryColors.FormattingEnabled = true;
            this.listBoxMemoryColors.Items.AddRange(new object[] {
            resources.GetString("listBoxMemoryColors.Items"),
            resources.GetString("listBoxMemoryColors.Items1"),
            resources.GetString("listBoxMemoryColors.Items2")});
            resources.ApplyResources(this.listBoxMemoryColors, "listBoxMemoryColors");
            this.listBoxMemoryColors.Name = "listBoxMemoryColors";
            this.listBoxMemoryColors.TabStop = false;
            // 
            // panelControl_TitleGradient3
            // 
            this.panelControl_TitleGradient3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient3.Appearance.GradientMode")));
            this.panelControl_TitleGradient3.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient3, "panelControl_TitleGradient3");
            this.panelControl_TitleGradient3.Name = "panelControl_TitleGradient3";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_Reset
            // 
            this.simpleButton_Reset.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Reset.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton_Reset.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton_Reset.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton_Reset.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton_Reset.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton_Reset.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton_Reset.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            resources.ApplyResources(this.simpleButton_Reset, "simpleButton_Reset");
            this.simpleButton_Reset.Name = "simpleButton_Reset";
            this.simpleButton_Reset.Click += new System.EventHandler(this.simpleButton_Reset_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Name,
            this.gridColumn_Description,
            this.gridColumn_Check,
            this.grideColumn_Type});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 1;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsMenu.ShowSplitItem = false;
            this.gridView1.OptionsNavigation.UseTabKey = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grideColumn_Type, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn_Name
            // 
            resources.ApplyResources(this.gridColumn_Name, "gridColumn_Name");
            this.gridColumn_Name.FieldName = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            this.gridColumn_Name.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Description
            // 
            resources.ApplyResources(this.gridColumn_Description, "gridColumn_Description");
            this.gridColumn_Description.FieldName = "Description";
            this.gridColumn_Description.Name = "gridColumn_Description";
            this.gridColumn_Description.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Check
            // 
            resources.ApplyResources(this.gridColumn_Check, "gridColumn_Check");
            this.gridColumn_Check.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn_Check.FieldName = "Check";
            this.gridColumn_Check.Name = "gridColumn_Check";
            this.gridColumn_Check.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // grideColumn_Type
            // 
            resources.ApplyResources(this.grideColumn_Type, "grideColumn_Type");
            this.grideColumn_Type.FieldName = "Type";
            this.grideColumn_Type.Name = "grideColumn_Type";
            this.grideColumn_Type.OptionsColumn.AllowEdit = false;
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = System.Drawing.Color.Green;
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Body.Controls.Add(this.panelControl_Setting);
            this.panelControl_Body.Controls.Add(this.panelControl_Services);
            this.panelControl_Body.Controls.Add(this.panelControl_Status);
            this.panelControl_Body.Controls.Add(this.labelControl_PanelPattern);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Dark";
            // 
            // labelControl_PanelPattern
            // 
            this.labelControl_PanelPattern.ImageOptions.SvgImage = global::ObriVik.Properties.Resources.PanelPattern;
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // Page_GroupBoost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl_Body);
            resources.ApplyResources(this, "$this");
            this.Name = "Page_GroupBoost";
            this.Load += new System.EventHandler(this.Page_GroupBoost_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Page_GroupBoost_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Setting)).EndInit();
            this.panelControl_Setting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_GroupBoost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Auto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).EndInit();
            this.panelControl_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Services)).EndInit();
            this.panelControl_Services.ResumeLayout(false);
            this.panelControl_Services.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.panelControl_Body.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private PriraRio.Panel_Skinned panelControl_Setting;
        private PriraRio.Panel_Skinned panelControl_Status;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private PriraRio.Panel_Skinned panelControl_Services;
        private DevExpress.XtraEditors.LabelControl labelControl_ServicesCount;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Auto;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Description;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Check;
        private PriraRio.AccessibleGridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reset;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_GroupBoost;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PriraRio.ColoredWheel coloredWheel_Memory;
        private DevExpress.XtraEditors.LabelControl labelControl_TotalMemory;
        private DevExpress.XtraEditors.LabelControl labelControl_GBFreed;
        private DevExpress.XtraEditors.LabelControl labelControl_GBFreedLabel;
        private System.Windows.Forms.ListBox listBoxMemoryColors;
        private DevExpress.XtraEditors.LabelControl labelControl_Freed;
        private DevExpress.XtraEditors.LabelControl labelControl_Available;
        private DevExpress.XtraEditors.LabelControl labelControl_FreedColor;
        private DevExpress.XtraEditors.LabelControl labelControl_AvailableColor;
        private DevExpress.XtraGrid.Columns.GridColumn grideColumn_Type;
        private PriraRio.Panel_Skinned panelControl_Body;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient2;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient3;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
    }
}
