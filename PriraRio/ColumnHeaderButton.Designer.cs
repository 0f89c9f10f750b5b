namespace PriraRio
{
    partial class ColumnHeaderButton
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
            this.pictureBoxImageStateUp = new System.Windows.Forms.PictureBox();
            this.simpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxImageStateDown = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageStateUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageStateDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxImageStateUp
            // 
            this.pictureBoxImageStateUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxImageStateUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxImageStateUp.ErrorImage = null;
            this.pictureBoxImageStateUp.ImageLocation = "";
            this.pictureBoxImageStateUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxImageStateUp.InitialImage = null;
            this.pictureBoxImageStateUp.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxImageStateUp.Name = "pictureBoxImageStateUp";
            this.pictureBoxImageStateUp.Size = new System.Drawing.Size(171, 2);
            this.pictureBoxImageStateUp.TabIndex = 7;
            this.pictureBoxImageStateUp.TabStop = false;
            // 
            // simpleButton
            // 
            this.simpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.simpleButton.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.simpleButton.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.simpleButton.Appearance.Options.UseBackColor = true;
            this.simpleButton.Appearance.Options.UseBorderColor = true;
            this.simpleButton.Appearance.Options.UseForeColor = true;
            this.simpleButton.Appearance.Options.UseTextOptions = true;
            this.simpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton.Location = new System.Drawing.Point(0, 2);
            this.simpleButton.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.simpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.simpleButton.Name = "simpleButton";
            this.simpleButton.Size = new System.Drawing.Size(171, 22);
            this.simpleButton.TabIndex = 2;
            this.simpleButton.Text = "ButtonText";
            // 
            // pictureBoxImageStateDown
            // 
            this.pictureBoxImageStateDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxImageStateDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxImageStateDown.ErrorImage = null;
            this.pictureBoxImageStateDown.ImageLocation = "";
            this.pictureBoxImageStateDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxImageStateDown.InitialImage = null;
            this.pictureBoxImageStateDown.Location = new System.Drawing.Point(0, 25);
            this.pictureBoxImageStateDown.Name = "pictureBoxImageStateDown";
            this.pictureBoxImageStateDown.Size = new System.Drawing.Size(171, 2);
            this.pictureBoxImageStateDown.TabIndex = 8;
            this.pictureBoxImageStateDown.TabStop = false;
            // 
            // ColumnHeaderButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.simpleButton);
            this.Controls.Add(this.pictureBoxImageStateDown);
            this.Controls.Add(this.pictureBoxImageStateUp);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "ColumnHeaderButton";
            this.Size = new System.Drawing.Size(171, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageStateUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageStateDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        
        private System.Windows.Forms.PictureBox pictureBoxImageStateUp;
        private System.Windows.Forms.PictureBox pictureBoxImageStateDown;
        private DevExpress.XtraEditors.SimpleButton simpleButton;
    }
}
