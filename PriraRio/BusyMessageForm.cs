/*
 * Shows a borderless modal busy dialog with optional text and image over a translucent mask that
 * covers the parent form. It runs the given work on a new thread and closes itself when that work
 * ends. Show blocks in ShowDialog while Load starts the worker. The worker then closes the dialog
 * on the UI thread, after which Show closes the mask.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace PriraRio
{
    public partial class BusyMessageForm : XtraForm
    {
        public delegate void BusyWork(object oData);


        BusyWork _busyWork;
        object _oData;

        public BusyMessageForm(BusyWork busyWork)
        {
            _busyWork = busyWork;

            InitializeComponent();
        }
        public void Show(Form formParent, string strText, Image image = null, bool bResizeToParent = false, object oData = null)
        {
            // Must be stored before ShowDialog, since the Load handler starts the worker that
            // reads it.
            _oData = oData;

            // Setup passed visuals 
            pictureBox1.Image = image;
            labelControl1.Text = strText;
            
            //
            // Adjust Visuals
            //
            if (strText == "")
            {
                // Empty text lets the image fill the dialog, and a null image lets the text fill
                // it; with both empty, both are hidden.
                labelControl1.Visible = false;
                labelControl1.Dock = DockStyle.None;
                pictureBox1.Dock = DockStyle.Fill;
            }
            if (image == null)
            {
                pictureBox1.Visible = false;
                pictureBox1.Dock = DockStyle.None;
                labelControl1.Dock = DockStyle.Fill;
            }

            // Prepare Masking Form (Estimate Form Size
            var cFormLocation = new Rectangle(formParent.Location, formParent.Size);
            var transForm = new TranslucentForm()
            {
                Owner = formParent,
                StartPosition = FormStartPosition.Manual,
                Location = new Point(cFormLocation.X, cFormLocation.Y),
                Size = new Size(cFormLocation.Width, cFormLocation.Height)
            };
            transForm.Show();

            StartPosition = FormStartPosition.CenterParent;

            if (bResizeToParent)
            {
                this.Size = new Size(cFormLocation.Width, cFormLocation.Height);
                StartPosition = FormStartPosition.Manual;
                this.Location = new Point(cFormLocation.X, cFormLocation.Y);
            }


            // Returns only after BusyWorkThread closes the dialog.
            ShowDialog(formParent);

            // Stop Masking Form
            transForm.Close();
        }

        void BusyWorkThread(object pData)
        {
            try
            {
                // A null delegate skips the work, so the dialog closes as soon as it loads; the
                // work reads _oData rather than the thread parameter.
                if (_busyWork != null)
                    _busyWork(_oData);
            }
            catch (System.Exception)
            {
                // The dialog still closes below when the work fails.
            }

            // Close on Main Thread
            if (InvokeRequired)
            {
                // Close must run on the thread that owns the form, so the worker marshals it with
                // Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Close();
                }));
            }
            else
            {
                this.Close();
            }
        }

        private void BusyMessageForm_Load(object sender, System.EventArgs e)
        {
            // Starting it from Load, inside ShowDialog, lets the worker's Close end that call.
            System.Threading.Thread WorkThread = new System.Threading.Thread(BusyWorkThread);
            WorkThread.Start(_oData);
        }
    }
}
