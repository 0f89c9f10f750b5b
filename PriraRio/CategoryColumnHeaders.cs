/*
 * A header strip of four UltraFlat buttons and a label turns each button click into a
 * ColumnClicked event carrying the matching CategoryColumnNumbers value. The constructor runs its
 * steps in a set order. It first replaces the UltraFlat painter by reflection, then builds the
 * controls from resources, then wires one click handler per button. Each handler only forwards the
 * click, so the subscriber decides what the column means. ColorHover holds no state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms.VisualStyles;
using MivaVio;

namespace PriraRio
{
    /// <summary>
    /// Header strip of four UltraFlat buttons. Each button raises ColumnClicked carrying the column
    /// it stands for, and sorting is left to whoever subscribes.
    /// </summary>
    public class CategoryColumnHeaders : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each of the four handlers raises this with a different column value, so a single
        /// subscriber can tell the buttons apart from the event data alone, without inspecting the
        /// sender.
        /// </summary>
        public event EventHandler<DataEventArgs<CategoryColumnNumbers>> ColumnClicked;
       
        public CategoryColumnHeaders()
        {
            // This swaps the UltraFlat painter in a static table shared by the whole process, so
            // every control drawn in UltraFlat style gets it, not only these buttons.
            SetMyUltraFlatPainter();    // a custom painter that doesn't have button press down effect and removes flat button borders when mouse is over but not clicked.
            // Must run before the handler wiring below, because the button fields stay null until
            // this creates them, and subscribing to a null button's Click would throw.
            InitializeComponent();

            this.simpleButtonPriority.Click += new EventHandler(simpleButtonPriority_Click);
            // The designer code already subscribes this handler for the Category button only.
            // Removing it first leaves exactly one subscription, so a Category click raises
            // ColumnClicked once rather than twice. The other three buttons are wired only here.
            this.simpleButtonCategory.Click -= new EventHandler(simpleButtonCategory_Click);
            this.simpleButtonCategory.Click += new EventHandler(simpleButtonCategory_Click);
            this.simpleButtonDownloadSpeed.Click += new EventHandler(simpleButtonDownloadSpeed_Click);
            this.simpleButtonUploadSpeed.Click += new EventHandler(simpleButtonUploadSpeed_Click);
        }


        private void simpleButtonPriority_Click(object sender, EventArgs e)
        {
            // With no subscribers the click is dropped and nothing else happens.
            if (ColumnClicked != null)
            {
                // The sender is the button that was clicked, not this control. Handlers that need
                // the header strip must not cast it to CategoryColumnHeaders.
                ColumnClicked(sender, new DataEventArgs<CategoryColumnNumbers>(CategoryColumnNumbers.Priority));
            }
        }

        private void simpleButtonDownloadSpeed_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null)
            {
                ColumnClicked(sender, new DataEventArgs<CategoryColumnNumbers>(CategoryColumnNumbers.DownloadSpeed));
            }
        }

        /// <summary>
        /// For example, clicking the Upload Speed button lands here and raises ColumnClicked with
        /// CategoryColumnNumbers.UploadSpeed, with the button as sender.
        /// </summary>
        private void simpleButtonUploadSpeed_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null)
            {
                ColumnClicked(sender, new DataEventArgs<CategoryColumnNumbers>(CategoryColumnNumbers.UploadSpeed));
            }
        }

        private void simpleButtonCategory_Click(object sender, EventArgs e)
        {
            if (ColumnClicked != null)
            {
                ColumnClicked(sender, new DataEventArgs<CategoryColumnNumbers>(CategoryColumnNumbers.Category));
            }
        }


        /// <summary>
        /// The getter always returns DarkSlateGray, and assigned values are not kept.
        /// </summary>
        public Color ColorHover
        {
            get
            {
                return Color.DarkSlateGray;     // ultraflat buttons background color when hovered
            }
            set
            {
               
            }
        }


        /// <summary>
        /// This reaches a private static field of the library by name. If the field is not found,
        /// GetField returns null and the chained GetValue throws NullReferenceException. The array
        /// is indexed by the actual style that UltraFlat maps to, so only that entry is replaced.
        /// </summary>
        private void SetMyUltraFlatPainter()
        {
            ((BaseLookAndFeelPainters[])typeof(LookAndFeelPainterHelper).GetField("painters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[(int)LookAndFeelPainterHelper.ActualStyle(DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat)] = new MyUltraFlatLookAndFeelPainters(null);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped. The buttons and label are in Controls, and base.Dispose disposes them as
            // child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryColumnHeaders));
            this.simpleButtonCategory = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPriority = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDownloadSpeed = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUploadSpeed = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // simpleButtonCategory
            // 
            this.simpleButtonCategory.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonCategory.Appearance.BackColor")));
            this.simpleButtonCategory.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonCategory.Appearance.BorderColor")));
            this.simpleButtonCategory.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonCategory.Appearance.Font")));
            this.simpleButtonCategory.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonCategory.Appearance.ForeColor")));
            this.simpleButtonCategory.Appearance.Options.UseBackColor = true;
            this.simpleButtonCategory.Appearance.Options.UseBorderColor = true;
            this.simpleButtonCategory.Appearance.Options.UseFont = true;
            this.simpleButtonCategory.Appearance.Options.UseForeColor = true;
            this.simpleButtonCategory.Appearance.Options.UseTextOptions = true;
            this.simpleButtonCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonCategory.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            resources.ApplyResources(this.simpleButtonCategory, "simpleButtonCategory");
            this.simpleButtonCategory.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.simpleButtonCategory.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonCategory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonCategory.Name = "simpleButtonCategory";
            this.simpleButtonCategory.Click += new System.EventHandler(this.simpleButtonCategory_Click);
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
            this.simpleButtonPriority.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            resources.ApplyResources(this.simpleButtonPriority, "simpleButtonPriority");
            this.simpleButtonPriority.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.simpleButtonPriority.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonPriority.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonPriority.Name = "simpleButtonPriority";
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
            this.simpleButtonDownloadSpeed.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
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
            this.simpleButtonUploadSpeed.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            resources.ApplyResources(this.simpleButtonUploadSpeed, "simpleButtonUploadSpeed");
            this.simpleButtonUploadSpeed.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.simpleButtonUploadSpeed.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonUploadSpeed.Name = "simpleButtonUploadSpeed";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // CategoryColumnHeaders
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButtonUploadSpeed);
            this.Controls.Add(this.simpleButtonDownloadSpeed);
            this.Controls.Add(this.simpleButtonPriority);
            this.Controls.Add(this.simpleButtonCategory);
            this.Name = "CategoryColumnHeaders";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Stays null for the life of the control, since InitializeComponent does not assign it.
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCategory;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPriority;
        private SimpleButton simpleButtonDownloadSpeed;
        private SimpleButton simpleButtonUploadSpeed;
        private LabelControl labelControl1;


    }
}
