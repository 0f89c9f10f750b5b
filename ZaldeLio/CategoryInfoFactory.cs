namespace ZaldeLio
{
    /// <summary>
    /// This factory provides an ICategoryInfo.
    /// </summary>
    public class CategoryInfoFactory
    {
        /// <summary>
        /// Creates an ICategoryInfo based on a category.
        /// </summary>
        /// <param name="strName">This is the name of the category.</param>
        /// <returns>This returns an ICategoryInfo.</returns>
        public static ICategoryInfo CreateCategoryInfo(string strName)
        {
            // The returned category has Hidden and Pinned false and Priority -1, the defaults of
            // the single-argument constructor.
            return new CategoryInfo(strName);
        }
    }
}
