/*
 * A DevExpress user control that draws a row of six column-header buttons. Clicking any button
 * raises ColumnClicked with that column's number. SummaryView narrows the control to the right
 * edge of the app-name button and hides every button past that edge, or restores the detailed
 * width. SetColumnImageSate puts a sort arrow on one button and clears the others. The constructor
 * has to swap the UltraFlat painter before the buttons are created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using KillerTypes;
using System.Reflection;
using DevExpress.Skins;


namespace PriraRio
{
    public class ColumnHeaders : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised by each button's click handler. The sender is the clicked button and the data is
        /// its ColumnNumbers value.
        /// </summary>
        public event EventHandler<DataEventArgs<ColumnNumbers>> ColumnClicked;

        // "dynamic" variable is needed to control using SummaryView
        // is the control with largest 'right' position
        // when "SummaryView = true"
        private Control _controlRightMostVisibleInSummary;    
        /// <summary>
        /// Backing field for SummaryView. Assigning the property resizes the control and sets each
        /// button's visibility, while writing this field directly does neither.
        /// </summary>
        private bool _bSummaryView = false;

        // Constants:
        private const int _widthDetailedView = 921;

        #region Color Properties
        /// <summary>
        /// Reads as DarkSlateGray whatever value is assigned, because the setter stores nothing.
        /// </summary>
        public Color ColorHover
        {
            set
            {
            }
            get { return System.Drawing.Color.DarkSlateGray; }
        }
        #endregion

        #region ctor, dtor, init
        /// <summary>
        /// The painter swap runs before InitializeComponent, so the buttons created there with
        /// LookAndFeelStyle.UltraFlat find the replaced painters already in place.
        /// </summary>
        public ColumnHeaders()
        {
            // sets MyUltraFlatPainter into this.LookAndFeel (as the class was invisible)
            this.SetMyUltraFlatPainter();

            InitializeComponent();

            // This must come after InitializeComponent, because the button field is null until
            // then. In summary view the control's width ends at this button's right edge.
            _controlRightMostVisibleInSummary = simpleButtonAppName;

            // PIN
            simpleButtonPin.Click += new EventHandler(simpleButtonPin_Click);

            // PRIORITY
            simpleButtonPriority.Click += new EventHandler(simpleButtonPriority_Click);
            
            // APP NAME
            simpleButtonAppName.Click += new EventHandler(simpleButtonAppName_Click);

            // BLOCK
            simpleButtonBlock.Click += new EventHandler(simpleButtonBlock_Click);

            // DOWN
            simpleButtonDownloadSpeed.Click += new EventHandler(simpleButtonDownloadSpeed_Click);
            

            // UP
            simpleButtonUploadSpeed.Click += new EventHandler(simpleButtonUploadSpeed_Click);
        }

        /// <summary>
        /// Disposes of resources used.
        /// </summary>
        /// <param name="disposing">True if disposing dispose of components resources, false to not.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Reads the private static "painters" array of LookAndFeelPainterHelper through reflection
        /// and overwrites entry 1 in place. The array is static, so every control in the process
        /// that uses that painter slot is affected, and each new instance of this control repeats
        /// the replacement.
        /// </summary>
        private void SetMyUltraFlatPainter()
{
    // inspired by http://www.devexpress.com/Support/Center/Question/Details/Q210677

    // looking for 'painters' array into 'painters' field in 'LookAndFeelPainterHelper' class
    BaseLookAndFeelPainters[] aPainters = (BaseLookAndFeelPainters[])
        typeof(LookAndFeelPainterHelper).GetField("painters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    
    // replace 'painters[1]' ('UltraFlat' painters) with 'MyUltraFlatLookAndFeelPainters'
    aPainters[1] = new MyUltraFlatLookAndFeelPainters(null);
}
        #endregion

        #region private methods: event handling
        private void simpleButtonPin_Click(object sender, EventArgs e)
        {
            // The null check avoids invoking the event when nobody has subscribed. The five
            // handlers below follow the same pattern and differ only in the column number they
            // pass.
            if (ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.PIN));
        }

        private void simpleButtonPriority_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.Priority));
        }

        private void simpleButtonAppName_Click(object sender, EventArgs e)
        {
            if(ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.AppName));
        }

        private void simpleButtonBlock_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.Block));
        }

        private void simpleButtonDownloadSpeed_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.DownloadSpeed));
        }

        private void simpleButtonUploadSpeed_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null) ColumnClicked(sender, new DataEventArgs<ColumnNumbers>(ColumnNumbers.UploadSpeed));
        }
        #endregion

        #region Properties
        public bool SummaryView
        {
            get
            {
                return _bSummaryView;
            }

            set
            {
                // The field is stored first, so the getter returns the new value even while the
                // resize below is still running.
                _bSummaryView = value;

                // on SummaryView: change size to smallest possible to
                // include all visible controls: getting 'right' position for
                // Control with largest 'right' position
                //
                // otherwise: extend back to normal position
                if (_controlRightMostVisibleInSummary != null)
                {
                    if (_bSummaryView == true)
                    {
                        // The control's width becomes the button's right edge. For example, a
                        // button at X=120 that is 300 wide gives a control width of 420.
                        this.Width = _controlRightMostVisibleInSummary.Location.X + _controlRightMostVisibleInSummary.Width;
                    }
                    else
                    {
                        // Restores the fixed detailed-view width of 921, whatever width the
                        // control had before summary view.
                        this.Width = _widthDetailedView;
                    }
                }

                // This loop runs even when the right-most control is null, in which case it uses
                // the current width. A control stays visible only if its right edge fits within
                // the width. With width 420, a button at X=400 and 30 wide ends at 430 and is
                // hidden, while one ending exactly at 420 is kept.
                foreach (Control c in Controls)
                {
                    if (c.Location.X + c.Width <= this.Width)
                    {
                        c.Visible = true;
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }      
            }
        }
        #endregion

        /// <summary>
        /// Shows a column's sort state as an arrow beside its header text (UP: up arrow, DOWN: down arrow, NONE: no
        /// arrow) and takes the arrow off every other column.
        /// </summary>
        public void SetColumnImageSate(ColumnNumbers columnNumber, ColumnHeaderButton.ImageState imageState)
        {
            // In ColumnNumbers order, which starts at 1.
            SimpleButton[] arraySimpleButton = { simpleButtonPin, simpleButtonPriority, simpleButtonAppName, simpleButtonBlock, simpleButtonDownloadSpeed, simpleButtonUploadSpeed };
            // Array index i stands for column number i + 1. If (int)columnNumber is 3, index 2
            // (simpleButtonAppName) gets the arrow. Every other button, and the target itself when
            // the state is neither UP nor DOWN, gets a null image, which clears any arrow it had.
            for (int i = 0; i < arraySimpleButton.Length; i++)
            {
                DevExpress.Utils.Svg.SvgImage svgImage = null;
                if ((int)columnNumber == i + 1 && imageState == ColumnHeaderButton.ImageState.eImageUP)
                    svgImage = PriraRio.Properties.Resources.UpArrow;
                else if ((int)columnNumber == i + 1 && imageState == ColumnHeaderButton.ImageState.eImageDOWN)
                    svgImage = PriraRio.Properties.Resources.DownArrow;
                // The image size is set on every pass, even when the image is null, so any arrow
                // later placed on the button is drawn at 12×12.
                arraySimpleButton[i].ImageOptions.SvgImageSize = new Size(12, 12);
                arraySimpleButton[i].ImageOptions.SvgImage = svgImage;
            }
        }

        #region Designer stuff
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SimpleButton simpleButtonAppName;
        private SimpleButton simpleButtonPriority;
        private SimpleButton simpleButtonPin;
        private SimpleButton simpleButtonBlock;
        private SimpleButton simpleButtonDownloadSpeed;
        private SimpleButton simpleButtonUploadSpeed;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnHeaders));
            this.simpleButtonAppName = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPriority = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPin = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBlock = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDownloadSpeed = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUploadSpeed = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButtonAppName
            // 
            this.simpleButtonAppName.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonAppName.Appearance.BackColor")));
            this.simpleButtonAppName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonAppName.Appearance.Font")));
            this.simpleButtonAppName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonAppName.Appearance.ForeColor")));
            this.simpleButtonAppName.Appearance.Options.UseBackColor = true;
            this.simpleButtonAppName.Appearance.Options.UseFont = true;
            this.simpleButtonAppName.Appearance.Options.UseForeColor = true;
            this.simpleButtonAppName.Appearance.Options.UseTextOptions = true;
            this.simpleButtonAppName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonAppName.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonAppName, "simpleButtonAppName");
            this.simpleButtonAppName.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonAppName.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonAppName.Name = "simpleButtonAppName";
            // 
            // simpleButtonPriority
            // 
            this.simpleButtonPriority.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPriority.Appearance.BackColor")));
            this.simpleButtonPriority.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPriority.Appearance.BorderColor")));
            this.simpleButtonPriority.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonPriority.Appearance.Font")));
            this.simpleButtonPriority.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPriority.Appearance.ForeColor")));
            this.simpleButtonPriority.Appearance.Options.UseBackColor = true;
            this.simpleButtonPriority.Appearance.Options.UseBorderColor = true;
            this.simpleButtonPriority.Appearance.Options.UseFont = true;
            this.simpleButtonPriority.Appearance.Options.UseForeColor = true;
            this.simpleButtonPriority.Appearance.Options.UseTextOptions = true;
            this.simpleButtonPriority.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonPriority.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonPriority, "simpleButtonPriority");
            this.simpleButtonPriority.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.simpleButtonPriority.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonPriority.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonPriority.Name = "simpleButtonPriority";
            // 
            // simpleButtonPin
            // 
            this.simpleButtonPin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPin.Appearance.BackColor")));
            this.simpleButtonPin.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPin.Appearance.BorderColor")));
            this.simpleButtonPin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonPin.Appearance.Font")));
            this.simpleButtonPin.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonPin.Appearance.ForeColor")));
            this.simpleButtonPin.Appearance.Options.UseBackColor = true;
            this.simpleButtonPin.Appearance.Options.UseBorderColor = true;
            this.simpleButtonPin.Appearance.Options.UseFont = true;
            this.simpleButtonPin.Appearance.Options.UseForeColor = true;
            this.simpleButtonPin.Appearance.Options.UseTextOptions = true;
            this.simpleButtonPin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonPin.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonPin, "simpleButtonPin");
            this.simpleButtonPin.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonPin.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonPin.Name = "simpleButtonPin";
            // 
            // simpleButtonBlock
            // 
            this.simpleButtonBlock.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonBlock.Appearance.BackColor")));
            this.simpleButtonBlock.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonBlock.Appearance.BorderColor")));
            this.simpleButtonBlock.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonBlock.Appearance.Font")));
            this.simpleButtonBlock.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonBlock.Appearance.ForeColor")));
            this.simpleButtonBlock.Appearance.Options.UseBackColor = true;
            this.simpleButtonBlock.Appearance.Options.UseBorderColor = true;
            this.simpleButtonBlock.Appearance.Options.UseFont = true;
            this.simpleButtonBlock.Appearance.Options.UseForeColor = true;
            this.simpleButtonBlock.Appearance.Options.UseTextOptions = true;
            this.simpleButtonBlock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonBlock.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonBlock, "simpleButtonBlock");
            this.simpleButtonBlock.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonBlock.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonBlock.Name = "simpleButtonBlock";
            // 
            // simpleButtonDownloadSpeed
            // 
            this.simpleButtonDownloadSpeed.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonDownloadSpeed.Appearance.BackColor")));
            this.simpleButtonDownloadSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonDownloadSpeed.Appearance.Font")));
            this.simpleButtonDownloadSpeed.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonDownloadSpeed.Appearance.ForeColor")));
            this.simpleButtonDownloadSpeed.Appearance.Options.UseBackColor = true;
            this.simpleButtonDownloadSpeed.Appearance.Options.UseFont = true;
            this.simpleButtonDownloadSpeed.Appearance.Options.UseForeColor = true;
            this.simpleButtonDownloadSpeed.Appearance.Options.UseTextOptions = true;
            this.simpleButtonDownloadSpeed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonDownloadSpeed.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonDownloadSpeed, "simpleButtonDownloadSpeed");
            this.simpleButtonDownloadSpeed.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonDownloadSpeed.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonDownloadSpeed.Name = "simpleButtonDownloadSpeed";
            // 
            // simpleButtonUploadSpeed
            // 
            this.simpleButtonUploadSpeed.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonUploadSpeed.Appearance.BackColor")));
            this.simpleButtonUploadSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonUploadSpeed.Appearance.Font")));
            this.simpleButtonUploadSpeed.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonUploadSpeed.Appearance.ForeColor")));
            this.simpleButtonUploadSpeed.Appearance.Options.UseBackColor = true;
            this.simpleButtonUploadSpeed.Appearance.Options.UseFont = true;
            this.simpleButtonUploadSpeed.Appearance.Options.UseForeColor = true;
            this.simpleButtonUploadSpeed.Appearance.Options.UseTextOptions = true;
            this.simpleButtonUploadSpeed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonUploadSpeed.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this.simpleButtonUploadSpeed, "simpleButtonUploadSpeed");
            this.simpleButtonUploadSpeed.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonUploadSpeed.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonUploadSpeed.Name = "simpleButtonUploadSpeed";
            // 
            // ColumnHeaders
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.simpleButtonBlock);
            this.Controls.Add(this.simpleButtonUploadSpeed);
            this.Controls.Add(this.simpleButtonDownloadSpeed);
            this.Controls.Add(this.simpleButtonPin);
            this.Controls.Add(this.simpleButtonPriority);
            this.Controls.Add(this.simpleButtonAppName);
            this.Name = "ColumnHeaders";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
