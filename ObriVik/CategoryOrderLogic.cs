/*
 * Keeps a stack of category rows inside a scrollable control in step with a list of ICategoryInfo.
 * UpdateList works on a copy of the list. It drops rows for names that are gone and hides names
 * starting with "__" and the UserDefined entry. It sorts by Priority and then creates or
 * repositions one CategoryItemControlSimple per category, reusing rows by name. A row's up or down
 * click swaps its Priority with the neighbouring value, both on the row and on the category
 * object, and rebuilds the rows. After that, UpButtonClicked or DownButtonClicked is raised. The
 * size handler stretches all rows to share the control's height equally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZaldeLio;
using MibeDor;

using PriraRio;



namespace ObriVik
{
	internal class CategoryOrderLogic : ICategoryOrderLogic
	{
		/// <summary>
		/// Guards only the copy step in UpdateList; ListCategories can still replace the list
		/// without it.
		/// </summary>
		readonly object _oLockListCategory = new object();

		IPrivoTia _IPrivoTia;

		List<ICategoryInfo> _listCategory = new List<ICategoryInfo>();

		List<CategoryItemControlSimple> _listCategoryItemControls = new List<CategoryItemControlSimple>();

		/// <summary>
		/// The row count from the last UpdateList; a change in this count forces the rows to be
		/// stretched again.
		/// </summary>
		int _iNumberXtraScrollableControlControls;

		/// <summary>
		/// The size at the last stretch; a change from this size also triggers a relayout in
		/// UpdateList.
		/// </summary>
		Size _sizeXtraScrollableControl = new Size(0, 0);

		/// <summary>
		/// Nothing in this class sets this flag, so sorting stays ascending, with the lowest
		/// Priority shown first.
		/// </summary>
		bool _bSortAscending = true;

		bool _bReadOnly;

		XtraScrollableControl _xtraScrollableControl;

		/// <summary>
		/// Row lookup by raw category name, so repeated updates move existing rows instead of
		/// creating duplicates.
		/// </summary>
		Dictionary<string, CategoryItemControlSimple> _dictCategoryNameToCategoryItemControl = new Dictionary<string, CategoryItemControlSimple>();


		public event EventHandler DownButtonClicked;
		public event EventHandler UpButtonClicked;


		/// <summary>
		/// The list is stored by reference, not copied, so the Priority swaps below change the
		/// caller's objects.
		/// </summary>
		public CategoryOrderLogic(IPrivoTia IprivoTia, XtraScrollableControl xtraScrollableControl, List<ICategoryInfo> listCategory, bool bShowUserDefined = false, bool bReadOnly = false)
		{
			if (IprivoTia == null)
			{
				throw new ArgumentNullException();
			}

			_IPrivoTia = IprivoTia;
			_xtraScrollableControl = xtraScrollableControl;
			this.ListCategories = listCategory;
			_bReadOnly = bReadOnly;
			_xtraScrollableControl.SizeChanged += xtraScrollableControl_SizeChanged;
			ShowUserDefined = bShowUserDefined;
		}


		public bool ShowUserDefined { get; set; }




		/// <summary>
		/// If GetCategoryList reports failure, the current list is kept; no rows change until
		/// UpdateUI is called.
		/// </summary>
		public void UpdateData()
		{
			List<ICategoryInfo> listCategories;

			bool bResult = _IPrivoTia.CategoriesManager.GetCategoryList(out listCategories);

			if (bResult == true)
			{
				this.ListCategories = listCategories;
			}
		}






		public void UpdateUI()
		{
			this.UpdateList();
		}




		public List<ICategoryInfo> ListCategories
		{
			get
			{
				return _listCategory;
			}

			set
			{
				_listCategory = value;
			}
		}





		/// <summary>
		/// Lays the rows out top to bottom in their current Y order, starting from the scroll
		/// offset. Each row is as wide as the control and gets an equal share of its height.
		/// </summary>
		void xtraScrollableControl_SizeChanged(object sender, EventArgs e)
		{
			_xtraScrollableControl.SuspendLayout();

			int iControlCount = _xtraScrollableControl.Controls.Count;

			int iYLocation = _xtraScrollableControl.AutoScrollPosition.Y;

			foreach (Control c in _xtraScrollableControl.Controls.Cast<Control>().OrderBy(x => x.Location.Y).ToList())
			{
				c.Width = _xtraScrollableControl.Width;
				// For example, a height of 300 with 3 rows and no vertical padding gives 100 per
				// row, at offset, offset+100 and offset+200.
				c.Height = _xtraScrollableControl.Height / iControlCount - c.Padding.Vertical;
				c.Location = new Point(c.Location.X, iYLocation);
				iYLocation = iYLocation + c.Height;
			}

			_xtraScrollableControl.ResumeLayout();

			_sizeXtraScrollableControl = new Size(_xtraScrollableControl.Width, _xtraScrollableControl.Height);
		}

		internal void SortList(List<ICategoryInfo> listCategory)
		{
			listCategory.Sort(
					(ICategoryInfo c1, ICategoryInfo c2) =>
					{
						// Swapping the arguments reverses the comparison, which gives descending
						// order without a second comparer.
						if (_bSortAscending == false)
						{
							ICategoryInfo temp = c1;
							c1 = c2;
							c2 = temp;
						}

						int iResult = 0;

						int i = c1.Priority;
						int j = c2.Priority;

						iResult = i.CompareTo(j);

						return iResult;
					}
				);
		}

		/// <summary>
		/// Swaps by Priority value, not by list position. The rows and the categories are swapped
		/// separately, so a missing match on either side leaves that side unchanged. The rows are
		/// rebuilt in every case.
		/// </summary>
		private void SwapCategorysPriorities(int iPriorityNumber1, int iPriorityNumber2)
		{
			ICategoryItemControlSimple control1 = _listCategoryItemControls.Find(x => x.PriorityNumber == iPriorityNumber1);
            ICategoryItemControlSimple control2 = _listCategoryItemControls.Find(x => x.PriorityNumber == iPriorityNumber2);

            ICategoryInfo category1 = _listCategory.Find(x => x.Priority == iPriorityNumber1);
            ICategoryInfo category2 = _listCategory.Find(x => x.Priority == iPriorityNumber2);

            if (control1 != null &&
                control2 != null)
            {
                int iTempPriorityNumber = control1.PriorityNumber;
                control1.PriorityNumber = control2.PriorityNumber;
                control2.PriorityNumber = iTempPriorityNumber;
				
				//we now want the category image to match the right priority
                control1.CategorySVGImage = CategoriesPageLogic.GetCategoryImageByPriority(control1.PriorityNumber);
                control2.CategorySVGImage = CategoriesPageLogic.GetCategoryImageByPriority(control2.PriorityNumber);

            }

            if (category1 != null &&
                category2 != null)
            {
                int iTempPriority = category1.Priority;
                category1.Priority = category2.Priority;
                category2.Priority = iTempPriority;
            }

            UpdateList();
        }

		private void CategoryItemControl_DownButtonClicked(object sender, EventArgs e)
		{
			//Figure out which category this belongs to
			ICategoryItemControlSimple control = sender as ICategoryItemControlSimple;

			if (control != null)
			{
				int iControlPriority = control.PriorityNumber;

				// Moving down means taking the next higher Priority number; for example, a row at
				// 2 trades with the one at 3.
				this.SwapCategorysPriorities(iControlPriority, iControlPriority + 1);

				// Logs the target position first and the old position second, along with the row's
				// name.
				ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_EventSourceUserExperienceData.Win32API.ButtonClick, ETW_EventSourceUserExperienceData.Section.LS_Advance, ETW_EventSourceUserExperienceData.Page.LS_Trusted_Categories,
																			(iControlPriority + 1), iControlPriority, control.CategoryName, "");
			}

			// Raised even when the sender is not a row; in that case control is null and no swap
			// took place.
			if (DownButtonClicked != null)
			{
				DownButtonClicked(control, null);
			}
		}

		private void CategoryItemControl_UpButtonClicked(object sender, EventArgs e)
		{
			//Figure out which category this belongs to
			ICategoryItemControlSimple control = sender as ICategoryItemControlSimple;

			if (control != null)
			{
				//Move this one UP
				int iControlPriority = control.PriorityNumber;

				this.SwapCategorysPriorities(iControlPriority, iControlPriority - 1);

				ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_EventSourceUserExperienceData.Win32API.ButtonClick, ETW_EventSourceUserExperienceData.Section.LS_Advance, ETW_EventSourceUserExperienceData.Page.LS_Trusted_Categories,
																			(iControlPriority - 1), iControlPriority, control.CategoryName, "");
			}

			if (UpButtonClicked != null)
			{
				UpButtonClicked(control, null);
			}

		}

		/// <summary>
		/// Creates the row on the first sight of a name and only refreshes its priority and image
		/// afterwards. It enables the up and down buttons by the category's place in the filtered
		/// list. Then it moves the row to the given point and advances iYLocation by the row's
		/// height.
		/// </summary>
		void InsertCategoryIntoScrollableControl(List<ICategoryInfo> listCategory, ICategoryInfo category, ref int iYLocation, int iXLocation)
		{
			bool bFound = false;
			CategoryItemControlSimple recentItem;

			bFound = _dictCategoryNameToCategoryItemControl.TryGetValue(category.Name, out recentItem);

			if (bFound == true)
			{
				recentItem.PriorityNumber = category.Priority;
				recentItem.CategorySVGImage = CategoriesPageLogic.GetCategoryImageByPriority(category.Priority);
			}
			else
			{
				recentItem = new CategoryItemControlSimple();
				recentItem.PriorityNumber = category.Priority;
				recentItem.CategoryName = CategoriesPageLogic.GetCategoryDisplayNameByName(category.Name);
				recentItem.CategorySVGImage = CategoriesPageLogic.GetCategoryImageByPriority(category.Priority);
				// Leaves room for the margins and a vertical scrollbar, so a new row fits before
				// the size handler stretches it.
				recentItem.Width = _xtraScrollableControl.Width - _xtraScrollableControl.Margin.Horizontal - SystemInformation.VerticalScrollBarWidth;
				recentItem.UpButtonClicked += new EventHandler(CategoryItemControl_UpButtonClicked);
				recentItem.DownButtonClicked += new EventHandler(CategoryItemControl_DownButtonClicked);
				recentItem.UpButtonVisible = (!_bReadOnly);
				recentItem.DownButtonVisible = (!_bReadOnly);
				recentItem.TabStop = (!_bReadOnly);

				_dictCategoryNameToCategoryItemControl[category.Name] = recentItem;

				_xtraScrollableControl.Controls.Add(recentItem);
				_listCategoryItemControls.Add(recentItem);
			}



			// The UserDefined category has already been filtered out of listCategory, so its row
			// lands here with both buttons disabled.
			if (listCategory.Contains(category) == true)
			{
				if (category == listCategory.First())
				{
					recentItem.UpButtonEnabled = false;
				}
				else
				{
					recentItem.UpButtonEnabled = true;
				}

				if (category == listCategory.Last())
				{
					recentItem.DownButtonEnabled = false;
				}
				else
				{
					recentItem.DownButtonEnabled = true;
				}
			}
			else
			{
				recentItem.UpButtonEnabled = false;
				recentItem.DownButtonEnabled = false;
			}

			// Any exception while placing the row is swallowed, and in that case iYLocation is not
			// advanced.
			try
			{
				if ((recentItem.Location.X != iXLocation) ||
					(recentItem.Location.Y != iYLocation))
				{
					recentItem.Location = new System.Drawing.Point(iXLocation, iYLocation);
				}
				iYLocation = iYLocation + recentItem.Height;
			}
			catch(Exception)
			{

			}
		}

		/// <summary>
		/// Returns false only when there is no list; otherwise it rebuilds the rows and returns
		/// true.
		/// </summary>
		bool UpdateList()
		{
			bool bResult = false;
            bool bControlUpdateRequired = false;

			if (_listCategory != null)
			{
				List<ICategoryInfo> listCategory = null;

				lock (_oLockListCategory)
				{
					// Works on a copy, so the filtering and sorting below never change the
					// caller's list order.
					listCategory = new List<ICategoryInfo>(_listCategory);
				}

				int iYLocation = _xtraScrollableControl.AutoScrollPosition.Y;
				int iXLocation = _xtraScrollableControl.AutoScrollPosition.X;

				//Extract the UserDefined category
				ICategoryInfo userDefinedCategory = listCategory.Find(x => x.Name == "UserDefined");

				List<ICategoryInfo> listCategoriesToRemove = new List<ICategoryInfo>();

				// Let's see if we have old entries that need to be removed from the dictionary
				if (_dictCategoryNameToCategoryItemControl.Count > 0)
				{
					// Names are checked against the unfiltered copy, so rows for "__" or
					// UserDefined categories that are still in the list are kept, not removed.
					var listCategoryNamesToRemove = _dictCategoryNameToCategoryItemControl.Keys.ToList<string>()
						.FindAll(strCategory => listCategory.Find(listItem => listItem.Name == strCategory) == null);

					if (listCategoryNamesToRemove.Count > 0)
					{
						foreach (string categoryToRemove in listCategoryNamesToRemove)
						{
							CategoryItemControlSimple itemToRemove = null;

							if (_dictCategoryNameToCategoryItemControl.TryGetValue(categoryToRemove, out itemToRemove) == true)
							{
								_xtraScrollableControl.Controls.Remove(itemToRemove);
								_dictCategoryNameToCategoryItemControl.Remove(categoryToRemove);

                                bControlUpdateRequired = true;

                            }
						}
					}
				}

				//Extract categories that start with the special character __ so
				//we don't show the end user those categories
				listCategory.ForEach(item =>
				{
					if (item.Name.StartsWith("__") || item.Name == "UserDefined")
					{
						listCategoriesToRemove.Add(item);
					}
				});

				listCategoriesToRemove.ForEach(item =>
				{
					listCategory.Remove(item);
				});

				this.SortList(listCategory);

				_xtraScrollableControl.SuspendLayout();

				foreach (ICategoryInfo category in listCategory)
				{
					if (category.Name.StartsWith("__") == false)
					{
						this.InsertCategoryIntoScrollableControl(listCategory, category, ref iYLocation, iXLocation);
					}
				}

				// UserDefined is placed after all the sorted rows, whatever its Priority.
				if (userDefinedCategory != null && ShowUserDefined == true)
				{
					this.InsertCategoryIntoScrollableControl(listCategory, userDefinedCategory, ref iYLocation, iXLocation);
				}

				// Stretches again when the control resized, the row count changed or rows were
				// removed since the last pass.
				if (_xtraScrollableControl.Size != _sizeXtraScrollableControl ||
					_iNumberXtraScrollableControlControls != _xtraScrollableControl.Controls.Count ||
					bControlUpdateRequired)
				{
					this.xtraScrollableControl_SizeChanged(this, null);
				}

				_iNumberXtraScrollableControlControls = _xtraScrollableControl.Controls.Count;

				_xtraScrollableControl.ResumeLayout();

				bResult = true;
			}

			return bResult;
		}

		private void CategoryOrder_Shown(object sender, EventArgs e)
		{
			this.UpdateList();
		}
	}
}
