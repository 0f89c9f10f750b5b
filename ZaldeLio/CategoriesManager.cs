using System.Collections.Generic;
using System.Linq;

namespace ZaldeLio
{
    internal class CategoriesManager : ICategoriesManager
    {
        public bool GetCategoryList(out List<ICategoryInfo> listCategoryInfo)
        {
            List<ICategoryInfo> listResult = new List<ICategoryInfo>();
            bool bResult = BWCServiceController.Call<MibeNo.ICategoriesManager>(m =>
            {
                m.GetCategoryList(out string[] strName);
                foreach (string strCategory in strName)
                {
                    m.GetCategoryRule(strCategory, out bool bHidden, out bool bPinned, out int iPriority, out _, out _);
                    listResult.Add(new CategoryInfo(strCategory, bHidden, bPinned, iPriority));
                }
            }, true);
            listCategoryInfo = listResult;
            return bResult;
        }

        /// <summary>
        /// Categories carry no bandwidth limits, so none (-1) is set.
        /// </summary>
        public bool UpdateCategory(ICategoryInfo categoryInfo)
        {
            return BWCServiceController.Call<MibeNo.ICategoriesManager>(m => m.SetCategoryRule(categoryInfo.Name, categoryInfo.Hidden, categoryInfo.Pinned, categoryInfo.Priority, -1, -1), true);
        }

        public bool ClearCategories()
        {
            return BWCServiceController.Call<MibeNo.ICategoriesManager>(m => m.ClearCategories(), true);
        }
    }
}
