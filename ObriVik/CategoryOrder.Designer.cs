using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;

using PriraRio;

namespace ObriVik
{
	partial class CategoryOrder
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryOrder));
			this.simpleButton_Cancel = new PriraRio.CustomSimpleButton();
			this.simpleButton_OK = new PriraRio.CustomSimpleButton();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl_Light = new PriraRio.Panel_Skinned();
			this.Panel_Section = new PriraRio.Panel_Skinned();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).BeginInit();
			this.panelControl_Light.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel_Section)).BeginInit();
			this.Panel_Section.SuspendLayout();
			this.SuspendLayout();
			// 
			// simpleButton_Cancel
			// 
			resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
			this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancel.Name = "simpleButton_Cancel";
			// 
			// simpleButton_OK
			// 
			resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
			this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButton_OK.Name = "simpleButton_OK";
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl8.Appearance.FontStyleDelta")));
			this.labelControl8.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// panelControl_Light
			// 
			this.panelControl_Light.Controls.Add(this.Panel_Section);
			this.panelControl_Light.Controls.Add(this.labelControl8);
			this.panelControl_Light.Controls.Add(this.simpleButton_Cancel);
			this.panelControl_Light.Controls.Add(this.simpleButton_OK);
			resources.ApplyResources(this.panelControl_Light, "panelControl_Light");
			this.panelControl_Light.Name = "panelControl_Light";
			this.panelControl_Light.SkinItemName = "Panel_Light";
			// 
			// Panel_Section
			// 
			resources.ApplyResources(this.Panel_Section, "Panel_Section");
			this.Panel_Section.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.Panel_Section.Appearance.Options.UseBackColor = true;
			this.Panel_Section.Controls.Add(this.xtraScrollableControl1);
			this.Panel_Section.Name = "Panel_Section";
			this.Panel_Section.SkinItemName = "Panel_Section";
			// 
			// xtraScrollableControl1
			// 
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
			this.xtraScrollableControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.TabStop = false;
			// 
			// CategoryOrder
			// 
			this.AcceptButton = this.simpleButton_OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.simpleButton_Cancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl_Light);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CategoryOrder.IconOptions.Icon")));
			this.Name = "CategoryOrder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).EndInit();
			this.panelControl_Light.ResumeLayout(false);
			this.panelControl_Light.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel_Section)).EndInit();
			this.Panel_Section.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private CustomSimpleButton simpleButton_Cancel;
		private CustomSimpleButton simpleButton_OK;
		private LabelControl labelControl8;
		private Panel_Skinned panelControl_Light;
		private Panel_Skinned Panel_Section;
		private XtraScrollableControl xtraScrollableControl1;
	}
}
