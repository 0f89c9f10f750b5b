namespace PriraRio
{
    partial class SummarySpeeds_Speedometer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummarySpeeds_Speedometer));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.speedControl3 = new PriraRio.SpeedControl_Speedometer();
            this.speedControl1 = new PriraRio.SpeedControl_Speedometer();
            this.speedControl2 = new PriraRio.SpeedControl_Speedometer();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.speedControl3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.speedControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.speedControl2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // speedControl3
            // 
            this.speedControl3.ColorKey = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.speedControl3.CurrentValueDown = ((long)(0));
            this.speedControl3.CurrentValueUp = ((long)(0));
            resources.ApplyResources(this.speedControl3, "speedControl3");
            this.speedControl3.ID = 0;
            this.speedControl3.LabelName = "";
            this.speedControl3.MaximumValueDown = ((long)(100));
            this.speedControl3.MaximumValueUp = ((long)(0));
            this.speedControl3.MinimumValueDown = ((long)(0));
            this.speedControl3.MinimumValueUp = ((long)(0));
            this.speedControl3.Name = "speedControl3";
            this.speedControl3.ScaleFactorForTextDisplay = 1;
            this.speedControl3.TabStop = false;
            // 
            // speedControl1
            // 
            resources.ApplyResources(this.speedControl1, "speedControl1");
            this.speedControl1.ColorKey = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.speedControl1.CurrentValueDown = ((long)(0));
            this.speedControl1.CurrentValueUp = ((long)(0));
            this.speedControl1.ID = 0;
            this.speedControl1.LabelName = "";
            this.speedControl1.MaximumValueDown = ((long)(100));
            this.speedControl1.MaximumValueUp = ((long)(0));
            this.speedControl1.MinimumValueDown = ((long)(0));
            this.speedControl1.MinimumValueUp = ((long)(0));
            this.speedControl1.Name = "speedControl1";
            this.speedControl1.ScaleFactorForTextDisplay = 1;
            this.speedControl1.TabStop = false;
            // 
            // speedControl2
            // 
            resources.ApplyResources(this.speedControl2, "speedControl2");
            this.speedControl2.ColorKey = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.speedControl2.CurrentValueDown = ((long)(0));
            this.speedControl2.CurrentValueUp = ((long)(0));
            this.speedControl2.ID = 0;
            this.speedControl2.LabelName = "";
            this.speedControl2.MaximumValueDown = ((long)(100));
            this.speedControl2.MaximumValueUp = ((long)(0));
            this.speedControl2.MinimumValueDown = ((long)(0));
            this.speedControl2.MinimumValueUp = ((long)(0));
            this.speedControl2.Name = "speedControl2";
            this.speedControl2.ScaleFactorForTextDisplay = 1;
            this.speedControl2.TabStop = false;
            // 
            // SummarySpeeds_Speedometer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SummarySpeeds_Speedometer";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SpeedControl_Speedometer speedControl3;
        private SpeedControl_Speedometer speedControl1;
        private SpeedControl_Speedometer speedControl2;
    }
}
