/*
 * A borderless dialog for reordering categories. It hands its scrollable area and the category
 * list to a CategoryOrderLogic, which builds one row per category and swaps priorities when a
 * row's up or down button is pressed. Either kind of press enables the OK button.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Web;

using DevExpress.XtraEditors;

using PriraRio;

using ZaldeLio;

namespace ObriVik
{
	public partial class CategoryOrder : XtraForm
	{
		ICategoryOrderLogic _ICategoryOrderLogic;



		public CategoryOrder(IPrivoTia IprivoTia, List<ICategoryInfo> listCategory, bool bReadOnly = false)
		{
			InitializeComponent();
			// The third argument is false, so a category named UserDefined is never given a row
			// here; UpdateUI must run before the handlers are attached, because it builds the
			// rows.
			_ICategoryOrderLogic = new CategoryOrderLogic(IprivoTia, this.xtraScrollableControl1, listCategory, false, bReadOnly);
			_ICategoryOrderLogic.UpdateUI();
			_ICategoryOrderLogic.DownButtonClicked += _ICategoryOrderLogic_DownButtonClicked;
			_ICategoryOrderLogic.UpButtonClicked += _ICategoryOrderLogic_UpButtonClicked;
		}

		void _ICategoryOrderLogic_UpButtonClicked(object sender, EventArgs e)
		{
			this.simpleButton_OK.Enabled = true;
		}

		void _ICategoryOrderLogic_DownButtonClicked(object sender, EventArgs e)
		{
			this.simpleButton_OK.Enabled = true;
		}

		/// <summary>
		/// This is the list passed in, in its original order; reordering shows only in each item's
		/// Priority value.
		/// </summary>
		public List<ICategoryInfo> ListCategories
		{
			get
			{
				return _ICategoryOrderLogic.ListCategories;
			}
		}
	}
}
