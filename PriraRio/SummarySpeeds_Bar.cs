/*
 * Stacks up to three horizontal speed bars in the rows of a table layout and presents them through
 * ISummarySpeeds. The constructor adds the row styles and fills a fixed array with the three
 * designer bars, and every other member works through that array. EnableDisplay decides how many
 * leading bars are shown and resizes the rows and the control's height. That count then feeds
 * Count and PreferredWidth. Speeds reach the bars either by fixed position, with the first as
 * download and the second as upload, or by matching each bar's ID.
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
    public partial class SummarySpeeds_Bar : DevExpress.XtraEditors.XtraUserControl, ISummarySpeeds
    {
        #region Fields

        /// <summary>
        /// The array size and the number of row styles added both come from this constant, and the
        /// three designer bars fill it exactly.
        /// </summary>
        const int _iMaxSpeedControls = 3;
        /// <summary>
        /// Starts at the maximum, so a first call to EnableDisplay(3) finds no change and leaves
        /// the layout as the designer built it.
        /// </summary>
        int _NumberEnabled = _iMaxSpeedControls;

        // create array of interface objects and cast references in.
        ISpeedControlInfo[] _arrraySpeedControl = new ISpeedControlInfo[_iMaxSpeedControls];

        #endregion

        #region Constructor

        public SummarySpeeds_Bar()
        {
            InitializeComponent();

            // The designer keeps the row styles in the LayoutSettings resource, which Mono cannot apply.
            for (int i = 0; i < _iMaxSpeedControls; i++)
            {
                // EnableDisplay indexes RowStyles up to RowCount, so one style per row is added
                // here; 100 / 3 is integer division, giving 33 percent each.
                tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100 / _iMaxSpeedControls));
            }

            // Array order fixes the roles: index 0 is read as the download bar and index 1 as the
            // upload bar.
            _arrraySpeedControl[0] = speedControl_Bar1;
            _arrraySpeedControl[1] = speedControl_Bar2;
            _arrraySpeedControl[2] = speedControl_Bar3;
        }

        #endregion

        /// <summary>
        /// Clamps the request to 0..3 and does nothing when the clamped value equals the current
        /// count.
        /// </summary>
        public void EnableDisplay(int iNumberToEnable)
        {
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
                    // Only the first N bars are shown; hidden ones stay in the array and remain
                    // reachable through the indexer.
                    _arrraySpeedControl[i].Visible = (i < _NumberEnabled);
                }

                // resize and scale to the height you have to work with.
                for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
                {
                    if (i < _NumberEnabled)
                    {
                        // Shown rows share 100 percent by integer division, so two shown gives 50,
                        // 50 and 0. With N = 0 this branch never runs, so there is no division by
                        // zero.
                        tableLayoutPanel1.RowStyles[i].Height = (float)(100 / _NumberEnabled);
                    }
                    else
                    {
                        tableLayoutPanel1.RowStyles[i].Height = 0;
                    }
                }

                // set height of user control here so that container can see how big I am
                this.tableLayoutPanel1.Height = (this.speedControl_Bar1.Height * _NumberEnabled) + 10;
                // The first bar's height is used for every row, plus a 10 pixel margin; a 30 pixel
                // bar with two shown gives 70.
                this.Height = (this.speedControl_Bar1.Height * _NumberEnabled) + 10;
            }
        }

        /// <summary>
        /// The right edge of the last shown bar, its X position plus its width; 0 when none are
        /// shown.
        /// </summary>
        public int PreferredWidth
        {
            get
            {
                if (_NumberEnabled == 0)
                {
                    return 0;
                }
                return this._arrraySpeedControl[_NumberEnabled - 1].Location.X + this._arrraySpeedControl[_NumberEnabled - 1].Size.Width;
            }
        }

        /// <summary>
        /// Accepts any index 0..2 whether or not that bar is currently shown; other indexes throw
        /// IndexOutOfRangeException.
        /// </summary>
        public ISpeedControlInfo this[int iIndex]
        {
            get
            {
                if (iIndex < 0 || iIndex >= _arrraySpeedControl.Count())
                {
                    throw new IndexOutOfRangeException();
                }
                return _arrraySpeedControl[iIndex];
            }
        }

        /// <summary>
        /// The number of shown bars, not the array length.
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
        /// Both values go to CurrentValueDown: the upload speed to the second bar and the download
        /// speed to the first.
        /// </summary>
        public void UpdateSpeeds(long lSpeedUpload, long lSpeedDownload)
        {
            UploadSpeedControlInfo.CurrentValueDown = lSpeedUpload;
            DownloadSpeedControlInfo.CurrentValueDown = lSpeedDownload;
        }

        /// <summary>
        /// Linear search in array order. The first bar whose ID matches wins, and null comes back
        /// when none does.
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
        /// Walks at most three positions, bounded by the download array's length, so arrayIDs and
        /// arraySpeedValuesUpload need at least that many entries or indexing throws. Each ID picks
        /// its bar by search, not by position, and IDs with no matching bar are skipped.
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
                    iItemToUpdate.CurrentValueUp = arraySpeedValuesUpload[i];
                    iItemToUpdate.CurrentValueDown = arraySpeedValuesDownload[i];
                }

            }
        }
    }
}
