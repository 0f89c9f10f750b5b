using System;
using System.Windows.Forms;
using KillerAddIn;
using ZaldeLio;
using PriraRio;

namespace ObriVik
{
	/// <summary>
	/// The categories page (shown in the overview slot when App_CategoriesInOverview is 1): the
	/// per-category graphs and totals run by CategoriesPageLogic, the performance status and the
	/// recommendations count (this page is its ICountMessageDetails) run by
	/// PerformanceStatusControlLogic.
	/// </summary>
	public partial class Page_Categories : DevExpress.XtraEditors.XtraUserControl, INavPage, IKillerAddIn, ICountMessageDetails, IDisposable
	{
		public event EventHandler PreferredWidthChanged;

		#region private fields

		private event EventHandler _InternalPreferredWidthChanged;

		private event EventHandler _DetailsClicked;

		private CategoriesPageLogic _categoriesPageLogic;

		private PerformanceStatusControlLogic _performanceStatusControlLogic;

		private IPrivoTia _IPrivoTia;
		private IKillerAddInHost _IKillerAddInHost;

		private ISummarySpeeds _IsummarySpeeds;
		#endregion

		#region c'tors/d'tors

		public Page_Categories(IPrivoTia IprivoTia)
		{
			if (IprivoTia == null)
				throw new ArgumentNullException();
			_IPrivoTia = IprivoTia;

			InitializeComponent();

			// One speedometer each for the download and upload totals.
			this._IsummarySpeeds = summarySpeeds1;
			this._IsummarySpeeds.EnableDisplay(2);

			this._InternalPreferredWidthChanged += new EventHandler(Page_InternalPreferredWidthChanged);

			// Its host is set in Initialize through the static KillerAddinHost.
			this._performanceStatusControlLogic = new PerformanceStatusControlLogic(_IPrivoTia, _IKillerAddInHost, (int)PageNumbers.PAGENUMBER_OVERVIEW, performanceStatus1, this);

			this._categoriesPageLogic = new CategoriesPageLogic(_IPrivoTia, this, _IKillerAddInHost, _IsummarySpeeds, labelControl_NoNetworkInterfaces, comboBoxEdit_TimePeriod,
				xtraScrollableControl1, labelControl_ResultsCount, simpleButtonManageByApplications, ListBoxWirelessDeviceColors, ListBoxWiredDeviceColors, ListBoxNetworkColors,
				ListBoxUploadDownloadColors, comboBoxEdit_Networks, performanceStatus1, this, UpdateLayout, _InternalPreferredWidthChanged);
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
				if (_categoriesPageLogic != null)
					_categoriesPageLogic.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Page_InternalPreferredWidthChanged(object sender, EventArgs e)
		{
			if (PreferredWidthChanged != null)
				PreferredWidthChanged(this, null);
		}

		private void Page_Categories_Load(object sender, EventArgs e)
		{
			if (_categoriesPageLogic != null)
				_categoriesPageLogic.OnPageLoad();
		}

		/// <summary>
		/// Called by the logic on the UI thread after each update; refreshes the recommendations
		/// count.
		/// </summary>
		private void UpdateLayout()
		{
			_performanceStatusControlLogic.UpdateData();
			_performanceStatusControlLogic.UpdateUI();
		}
		#endregion

		#region INavPage overriden properties

		public int PreferredWidth
		{
			get { return Math.Max(this.xtraScrollableControl1.Width, this._IsummarySpeeds.PreferredWidth); }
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
			get { return "Categories"; }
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

		#region ICountMessageDetails

		int ICountMessageDetails.Count
		{
			set { labelControl_RecommendationsCount.Text = value.ToString(); }
		}

		string ICountMessageDetails.Message
		{
			set { labelControl_RecommendationsMessage.Text = value; }
		}

		DevExpress.Utils.Svg.SvgImage ICountMessageDetails.SVGImage
		{
			set { labelControl_RecommendationsImage.ImageOptions.SvgImage = value; }
		}

		event EventHandler ICountMessageDetails.DetailsClicked
		{
			add { _DetailsClicked += value; }
			remove { _DetailsClicked -= value; }
		}

		private void hyperlinkLabelControl_RecommendationsDetails_Click(object sender, EventArgs e)
		{
			if (_DetailsClicked != null)
				_DetailsClicked(this, e);
		}
		#endregion

		#region internal functions

		public void ShowPage(bool bShow)
		{
			if (_categoriesPageLogic != null)
				_categoriesPageLogic.ShowPage(bShow);
		}

		/// <summary>
		/// Only the host is stored (also for the recommendations details); the constructor's
		/// service is kept.
		/// </summary>
		public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
		{
			_IKillerAddInHost = IkillerAddInHost;
			PerformanceStatusControlLogic.KillerAddinHost = IkillerAddInHost;

			return true;
		}

		private void simpleButtonManageByApplications_Click(object sender, EventArgs e)
		{
			if (_IKillerAddInHost != null)
				_IKillerAddInHost.ShowPage(PageNumbers.AddInFlyOut);
		}

		/// <summary>
		/// The reorder dialog sends the changed priorities itself; the list shows them on its next
		/// update.
		/// </summary>
		private void simpleButton_CategoryOrder_Click(object sender, EventArgs e)
		{
			new EditCategoryOrder(_IPrivoTia, FindForm()).ShowDialog();
		}
		#endregion
	}
}
