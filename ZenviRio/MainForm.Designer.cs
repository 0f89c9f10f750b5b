namespace ZenviRio
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelNav = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButtonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelContent = new DevExpress.XtraEditors.PanelControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuTray = new System.Windows.Forms.ContextMenu();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.panelNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNav
            // 
            this.panelNav.Controls.Add(this.flowLayoutPanelButtons);
            this.panelNav.Controls.Add(this.simpleButtonHelp);
            this.panelNav.Controls.Add(this.labelControlStatus);
            this.panelNav.Controls.Add(this.pictureBoxStatus);
            this.panelNav.Controls.Add(this.pictureBoxLogo);
            this.panelNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelNav.Name = "panelNav";
            this.panelNav.Size = new System.Drawing.Size(180, 700);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(180, 60);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(180, 32);
            this.pictureBoxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStatus.Click += new System.EventHandler(this.Status_Click);
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(180, 40);
            this.labelControlStatus.Click += new System.EventHandler(this.Status_Click);
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.WrapContents = false;
            // 
            // simpleButtonHelp
            // 
            this.simpleButtonHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButtonHelp.Name = "simpleButtonHelp";
            this.simpleButtonHelp.Size = new System.Drawing.Size(180, 36);
            this.simpleButtonHelp.Text = "?";
            this.simpleButtonHelp.Click += new System.EventHandler(this.simpleButtonHelp_Click);
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            // 
            // barManager
            // 
            this.barManager.Form = this;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenu = this.contextMenuTray;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // contextMenuTray
            // 
            this.contextMenuTray.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItemOpen, this.menuItemExit });
            this.menuItemOpen.Text = "Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 5000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.MinimumSize = new System.Drawing.Size(1200, 740);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelNav);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelNav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelNav;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHelp;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private DevExpress.XtraEditors.PanelControl panelContent;
        private DevExpress.XtraBars.BarManager barManager;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenu contextMenuTray;
        private System.Windows.Forms.MenuItem menuItemOpen;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.Timer timerStatus;
    }
}
