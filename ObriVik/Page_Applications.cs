using System;
using System.Windows.Forms;
using KillerAddIn;
using ZaldeLio;
using PriraRio;

namespace ObriVik
{
	/// <summary>
	/// The applications page: the application list with its traffic history graph, run by
	/// ApplicationsPageLogic.
	/// </summary>
	public partial class Page_Applications : DevExpress.XtraEditors.XtraUserControl, INavPage, IKillerAddIn, IDisposable
	{
		public event EventHandler PreferredWidthChanged;

		#region private fields

		private event EventHandler _InternalPreferredWidthChanged;

		private ApplicationsPageLogic _applicationsPageLogic;

		private bool _bSummaryView = false;

		private IPrivoTia _IPrivoTia;
		private IKillerAddInHost _IKillerAddInHost;

		private ISummarySpeeds _IsummarySpeeds;
		#endregion

		#region c'tors/d'tors

		public Page_Applications(IPrivoTia IprivoTia)
		{
			if (IprivoTia == null)
				throw new ArgumentNullException();
			_IPrivoTia = IprivoTia;

			InitializeComponent();

			// One speedometer each for the download and upload totals.
			this._IsummarySpeeds = summarySpeeds1;
			this._IsummarySpeeds.EnableDisplay(2);

			this._InternalPreferredWidthChanged += new EventHandler(Page_InternalPreferredWidthChanged);

			this._applicationsPageLogic = new ApplicationsPageLogic(_IPrivoTia, this, _IKillerAddInHost, (int)PageNumbers.PAGENUMBER_APPS, _bSummaryView, customChart1,
				labelControl_NoNetworkInterfaces, columnHeaders1, xtraScrollableControl1, labelControl_ResultsCount, toggleSwitch_ShowAllApplications,
				ListBoxWirelessDeviceColors, ListBoxWiredDeviceColors, ListBoxNetworkColors, ListBoxUploadDownloadColors, ListBoxGraphItemColors,
				comboBoxEdit_TimePeriod, comboBoxEdit_View, comboBoxEdit_Direction, labelControl_TotalBandwidthUsage, _IsummarySpeeds,
				comboBoxEdit_Networks, comboBoxEdit_ConnectedNetworks, labelControl_CurrentBandwidth, null, _InternalPreferredWidthChanged);
		}

		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				if (_applicationsPageLogic != null)
					_applicationsPageLogic.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Page_InternalPreferredWidthChanged(object sender, EventArgs e)
		{
			if (PreferredWidthChanged != null)
				PreferredWidthChanged(this, null);
		}

		private void Page_Applications_Load(object sender, EventArgs e)
		{
			if (_applicationsPageLogic != null)
				_applicationsPageLogic.OnPageLoad();
		}
		#endregion

		#region INavPage overriden properties

		public int PreferredWidth
		{
			get { return Math.Max(this.columnHeaders1.Width, this._IsummarySpeeds.PreferredWidth); }
		}

		public string Title
		{
			get { return ""; }
		}

		public System.Drawing.Image Image
		{
			get { return null; }
		}

		public KillerAddInTypes AddInType
		{
			get { return KillerAddInTypes.None; }
		}

		public string HelpPage
		{
			get { return "Applications"; }
		}

		public string PreprocessHelpFilePath(string strHelpFilePath)
		{
			return strHelpFilePath;
		}

		Control INavPage.Parent
		{
			get { return base.Parent; }
			set { base.Parent = value; }
		}

		string IKillerAddIn.Name
		{
			get { return this.Name; }
		}
		#endregion

		#region internal functions

		public void ShowPage(bool bShow)
		{
			if (_applicationsPageLogic != null)
				_applicationsPageLogic.ShowPage(bShow);
		}

		/// <summary>
		/// Only the host is stored; the constructor's service is kept.
		/// </summary>
		public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
		{
			_IKillerAddInHost = IkillerAddInHost;

			return true;
		}
		#endregion
	}
}
