/*
 * Places up to three speedometers side by side in the columns of a table layout and exposes them
 * through ISummarySpeeds. It starts with none shown and the whole control hidden. EnableDisplay
 * picks how many leading speedometers appear, sets the column widths, and resizes the control to
 * PreferredWidth. PreferredWidth is one speedometer's width, captured at construction, times the
 * shown count. Speeds reach the speedometers by fixed position or by ID, and only their down
 * values are set.
 */
#region using

using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Linq;
using PriraRio.Properties;

#endregion

namespace PriraRio
{
    public partial class SummarySpeeds_Speedometer : DevExpress.XtraEditors.XtraUserControl, ISummarySpeeds
    {
        #region Fields

        const int _iMaxSpeedControls = 3;
        /// <summary>
        /// Starts at zero, so the constructor hides the control until EnableDisplay asks for at
        /// least one.
        /// </summary>
        int _NumberEnabled = 0;
        /// <summary>
        /// Width of one speedometer, read once from speedControl1 after the designer has sized it;
        /// PreferredWidth multiplies it.
        /// </summary>
        int _iWidth1Speedometer = 0;

        // create array of interface objects and cast references in.
        ISpeedControlInfo[] _arrraySpeedControl = new SpeedControl_Speedometer[_iMaxSpeedControls];

        #endregion // fields

        #region construction and init

        public SummarySpeeds_Speedometer()
        {
            InitializeComponent();

            this.Visible = _NumberEnabled > 0;

            // The array's runtime element type is SpeedControl_Speedometer, so only that type can
            // be stored in it. Index 0 acts as download and index 1 as upload.
            _arrraySpeedControl[0] = this.speedControl1;
            _arrraySpeedControl[1] = this.speedControl2;
            _arrraySpeedControl[2] = this.speedControl3;

            // Read once here; later layout changes to speedControl1 do not update it.
            _iWidth1Speedometer = speedControl1.Width;

            // The designer keeps the column styles in the LayoutSettings resource, which Mono cannot apply.
            for (int i = 0; i < _iMaxSpeedControls; i++)
            {
                // EnableDisplay indexes ColumnStyles up to ColumnCount, so one style per column is
                // added; each starts at 100 / 3 = 33 percent by integer division.
                tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100 / _iMaxSpeedControls));
            }
        }

        #endregion  // construction and init

        // default is 0
        public void EnableDisplay(int iNumberToEnable)
        {
            // Clamps the request to 0..3; a value equal to the current count returns without
            // touching the layout.
            iNumberToEnable = Math.Max(0, iNumberToEnable);                   // cap at zero
            iNumberToEnable = Math.Min(_arrraySpeedControl.Count(), iNumberToEnable);         // cap at maximum

            if (_NumberEnabled != iNumberToEnable)
            {
                _NumberEnabled = iNumberToEnable;

                if (_NumberEnabled > _arrraySpeedControl.Count())
                {
                    _NumberEnabled = _arrraySpeedControl.Count();
                }

                // disable or enable visibility of controls
                for (int i = 0; i < _arrraySpeedControl.Count(); i++)
                {
                    // Only the first N speedometers are shown; the rest are hidden but stay in the
                    // array and the indexer.
                    _arrraySpeedControl[i].Visible = (i < _NumberEnabled);
                }

                // resize and scale to the width you have to work with.
                for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
                {
                    if (i < _NumberEnabled)
                    {
                        // Shown columns share 100 percent by integer division, 33 each for three
                        // and 50 for two, and hidden columns get 0. With N = 0 this branch never
                        // runs, so there is no division by zero.
                        tableLayoutPanel1.ColumnStyles[i].Width = (float)(100 / _NumberEnabled);
                    }
                    else
                    {
                        tableLayoutPanel1.ColumnStyles[i].Width = 0;
                    }
                }

                // thee are both need, for some reason ... oh, the outside guy needs the preferred width to determine how expandable it is
                this.MinimumSize = new Size(this.PreferredWidth, this.MinimumSize.Height);
                // based on current number displayed.
                this.Size = new Size(this.PreferredWidth, this.Height);

                // Hidden only when none are shown. The size set just above still uses one
                // speedometer's width then, since PreferredWidth never returns less.
                this.Visible = _NumberEnabled > 0;
            }
        }

        /// <summary>
        /// Shown count times one speedometer's width, treating zero as one: 0 or 1 shown with a 120
        /// pixel width gives 120, and three gives 360.
        /// </summary>
        public int PreferredWidth
        {
            get
            {
                return ((_NumberEnabled > 0) ? _NumberEnabled : 1) * _iWidth1Speedometer;
            }
        }

        /// <summary>
        /// Returns any of the three regardless of how many are shown; indexes of 3 or more throw
        /// IndexOutOfRangeException.
        /// </summary>
        public ISpeedControlInfo this[int iIndex]
        {
            get
            {
                if (iIndex >= _arrraySpeedControl.Count())
                {
                    throw new IndexOutOfRangeException();
                }
                return _arrraySpeedControl[iIndex];
            }
        }

        /// <summary>
        /// The number shown, not the array length.
        /// </summary>
        public int Count
        {
            get { return _NumberEnabled; }
        }

        public int MaxNumberCanDisplay
        {
            get { return _iMaxSpeedControls; }
        }

        public ISpeedControlInfo DownloadSpeedControlInfo
        {
            get { return _arrraySpeedControl[0]; }
        }

        public ISpeedControlInfo UploadSpeedControlInfo
        {
            get { return _arrraySpeedControl[1]; }
        }

        /// <summary>
        /// Writes both speeds to CurrentValueDown: upload to the second speedometer and download to
        /// the first.
        /// </summary>
        public void UpdateSpeeds(long lSpeedUpload, long lSpeedDownload)
        {
            UploadSpeedControlInfo.CurrentValueDown = lSpeedUpload;
            DownloadSpeedControlInfo.CurrentValueDown = lSpeedDownload;
        }

        /// <summary>
        /// Returns the first speedometer in array order with a matching ID, or null.
        /// </summary>
        private ISpeedControlInfo GetISpeedControlInfoFromID(int iID)
        {
            // find matching id
            ISpeedControlInfo iItemToUpdate = null;
            foreach (ISpeedControlInfo control in _arrraySpeedControl)
            {
                if (control.ID == iID)
                {
                    iItemToUpdate = control;
                    break;
                }
            }

            return iItemToUpdate;
        }

        /// <summary>
        /// Bounded by three and by the download array's length, so arrayIDs must be at least that
        /// long. Only download values are written, into CurrentValueDown, and IDs with no matching
        /// speedometer are skipped.
        /// </summary>
        public void UpdateSpeeds(Int32[] arrayIDs, long[] arraySpeedValuesUpload, long[] arraySpeedValuesDownload)
        {
            int iCountToUpdate = Math.Min(_arrraySpeedControl.Count(), arraySpeedValuesDownload.Count());

            ISpeedControlInfo iItemToUpdate = null;
            for (int i = 0; i < iCountToUpdate; i++)
            {
                iItemToUpdate = GetISpeedControlInfoFromID(arrayIDs[i]);
                if (iItemToUpdate != null)
                {
                    iItemToUpdate.CurrentValueDown = arraySpeedValuesDownload[i];
                }

            }
        }
    }
}
