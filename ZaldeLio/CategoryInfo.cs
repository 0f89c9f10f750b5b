namespace ZaldeLio
{
    /// <summary>
    /// Plain holder for a category's name, visibility, pinning and bandwidth priority; every
    /// property stays publicly settable after construction.
    /// </summary>
    internal class CategoryInfo : ICategoryInfo
    {
        /// <summary>
        /// * Accessor name
        /// </summary>
        /// <value>
        /// * get:
        ///   Gets the name of the category
        /// </value>
        /// <returns>
        /// * get:
        ///   Returns the name of the category
        /// </returns>
        public string Name { get; set; }

        /// <summary>
        /// * Accessor Hidden
        /// </summary>
        /// <value>
        /// * get:
        ///   Gets the hidden value of the category
        /// </value>
        /// <returns>
        /// * get:
        ///   Returns whether or not the category is hidden
        /// </returns>
        public bool Hidden { get; set; }

        /// <summary>
        /// * Accessor Pinned
        /// </summary>
        /// <value>
        /// * get:
        ///   Gets the pinned value of the category
        /// </value>
        /// <returns>
        /// * get:
        ///   Returns whether or not the category is pinned
        /// </returns>
        public bool Pinned { get; set; }

        /// <summary>
        /// * Accessor Priority
        /// </summary>
        /// <value>
        /// * get:
        ///   Gets the priority of the category
        /// </value>
        /// <returns>
        /// * get:
        ///   The priority number of the category
        /// </returns>
        public int Priority { get; set; }

        /// <summary>
        /// * This is the default constructor.
        /// </summary>
        /// <param name="strName">
        /// * The name of the category 
        /// </param>
        /// <param name="bHidden">
        /// * Whether or not to hide this category in SmartAgent user interface
        /// </param>
        /// <param name="bPinned">
        /// * Whether or not to allow SmartAgent to move this category
        /// </param>
        /// <param name="iPriority">
        /// * This is the bandwidth priority for the category
        /// </param>
        internal CategoryInfo(string strName, bool bHidden, bool bPinned, int iPriority)
        {
            // Values are stored exactly as passed; no range check is made on the priority or null
            // check on the name.
            Name = strName;
            Hidden = bHidden;
            Pinned = bPinned;
            Priority = iPriority;
        }

        /// <summary>
        /// * This constructor is similiar to the base constructor, but sets the priority to none (-1)
        /// </summary>
        /// <param name="strName">
        /// * The name of the category
        /// </param>
        /// <param name="bHidden">
        /// * Whether or not the category will be displayed in SmartAgent
        /// </param>
        /// <param name="bPinned">
        /// * Whether or not SmartAgent can modify the category position
        /// </param>
        internal CategoryInfo(string strName, bool bHidden, bool bPinned) : this(strName, bHidden, bPinned, -1)
        {
        }

        /// <summary>
        /// * This constructor is similar to the base constructor, but does not set any values. All defaults are used.
        /// </summary>
        /// <param name="strName">
        /// * Category name
        /// </param>
        internal CategoryInfo(string strName) : this(strName, false, false)
        {
        }

        /// <summary>
        /// * This construcor is similar to the base constructor and copy constructor, in that it is used to construct a new instnace of this class using an initialized instance as the parameter.
        /// </summary>
        /// <param name="rhs">
        /// * This is a pre initialized instance of this class that is passed in to the constructor using braces.
        /// </param>
        internal CategoryInfo(CategoryInfo rhs)
        {
            // All four fields are value types or strings, so the copy shares no mutable state with
            // the source.
            Name = rhs.Name;
            Hidden = rhs.Hidden;
            Pinned = rhs.Pinned;
            Priority = rhs.Priority;
        }
    }
}
