/*
 * Hosts the overview page as a navigation page and add-in. The constructor builds the designer
 * controls and hands them, with the service interface and a private width event, to
 * OverviewApplicationsPageLogic, which does the page's work. Load, ShowPage and Dispose are
 * forwarded to that logic object, and width changes come back out through PreferredWidthChanged.
 */
using System;
using System.Windows.Forms;
using KillerAddIn;
using ZaldeLio;
using PriraRio;

namespace ObriVik
{
	public partial class Page_Overview : DevExpress.XtraEditors.XtraUserControl, INavPage, IKillerAddIn, IDisposable
	{
		public event EventHandler PreferredWidthChanged;

		#region private fields

		private event EventHandler _InternalPreferredWidthChanged;

		private OverviewApplicationsPageLogic		_overviewApplicationsPageLogic;

		private bool												_bSummaryView								= true;

		private IPrivoTia				_IPrivoTia;
		private IKillerAddInHost						_IKillerAddInHost;

		private bool												_bPageLoaded;

		private ISummarySpeeds							_IsummarySpeeds;
		#endregion

		#region c'tors/d'tors

		public Page_Overview(IPrivoTia IprivoTia)
		{
			// A null service interface is rejected at once, since the reset button and the page
			// logic both use it.
			if (IprivoTia == null)
				throw new ArgumentNullException();
			_IPrivoTia = IprivoTia;

			InitializeComponent();

			this._IsummarySpeeds = summarySpeeds1;

			// This subscription must come before the next call, because the event is passed as its
			// current delegate value; a later subscription would not reach the logic object's
			// copy.
			this._InternalPreferredWidthChanged	+= new EventHandler(Page_InternalPreferredWidthChanged);

			this._overviewApplicationsPageLogic = new OverviewApplicationsPageLogic(_IPrivoTia, this, _IKillerAddInHost, summarySpeeds1, _bSummaryView, _IsummarySpeeds, null,
																																							this.labelControl_NoNetworkInterfaces, columnHeaders1, xtraScrollableControl1, labelControl_ResultsCount, 
																																							toggleSwitch_ShowAllApplications, ListBoxWirelessDeviceColors, ListBoxWiredDeviceColors, ListBoxNetworkColors, null, _InternalPreferredWidthChanged);
			if (_bPageLoaded)
				_overviewApplicationsPageLogic.OnPageLoad();
		}

		public void Dispose()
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
				if (_overviewApplicationsPageLogic != null)
					_overviewApplicationsPageLogic.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Page_InternalPreferredWidthChanged(object sender, EventArgs e)
		{
			// The event is re-raised with this page as sender and null arguments, whatever the
			// inner sender was.
			if (PreferredWidthChanged != null)
				PreferredWidthChanged(this, null);
		}

		private void Page_Overview_Load(object sender, EventArgs e)
		{
			if (_overviewApplicationsPageLogic != null)
				_overviewApplicationsPageLogic.OnPageLoad();
			// The flag is set only after the logic has been told that the page loaded.
			_bPageLoaded = true;
		}
		#endregion

		#region INavPage overriden properties

		public int PreferredWidth
		{
			// The wider of the column headers and the speed summary wins; for example, headers of
			// 820 and a summary of 640 give 820.
			get {	return Math.Max(this.columnHeaders1.Width, this._IsummarySpeeds.PreferredWidth);	}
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
			get { return "Overview"; }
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

		private void UpdatePageWidthBasedOnSummarySpeeds()
		{
		}

		#region internal functions

		public void ShowPage(bool bShow)
		{
			if (_overviewApplicationsPageLogic != null)
				_overviewApplicationsPageLogic.ShowPage(bShow);
		}

		private void ResetDataButton_Click(object sender, EventArgs e)
		{
			if (_IPrivoTia != null)
			{
				// Rules, categories, configuration data and cached settings are cleared in this
				// order through the service interface.
				_IPrivoTia.RulesManager.ClearProcessDomainRules();
				_IPrivoTia.CategoriesManager.ClearCategories();
				_IPrivoTia.ConfigurationManager.ClearConfigurationData();
				_IPrivoTia.SettingsManager.ClearCachedSettings();
			}
		}

		public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
		{
			// Only the host is kept; the service argument is ignored and true is always returned.
			_IKillerAddInHost = IkillerAddInHost;

			return true;
		}

		private void simpleButtonManageApplication_Click(object sender, EventArgs e)
		{
			// Until Initialize has stored a host, the click does nothing.
			if (_IKillerAddInHost != null)
				_IKillerAddInHost.ShowPage(PageNumbers.AddInFlyOut);
		}
		#endregion

	}

	/// <summary>
	/// Draws text with ClearType grid fitting; if drawing fails, it is retried once with the
	/// caller's hint, and that hint is restored in every case, even when the retry throws.
	/// </summary>
	public class XPaintClearType : DevExpress.Utils.Paint.XPaint
	{
		protected override void InternalDrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string s, System.Drawing.Font font, System.Drawing.Rectangle r, System.Drawing.Brush foreBrush, System.Drawing.StringFormat strFormat)
		{
			System.Drawing.Text.TextRenderingHint hint = cache.Graphics.TextRenderingHint;
			cache.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			try
			{
				base.InternalDrawString(cache, s, font, r, foreBrush, strFormat);
			}
			catch
			{
				cache.Graphics.TextRenderingHint = hint;
				base.InternalDrawString(cache, s, font, r, foreBrush, strFormat);
			}
			finally
			{
				cache.Graphics.TextRenderingHint = hint;
			}
		}
	}
}
