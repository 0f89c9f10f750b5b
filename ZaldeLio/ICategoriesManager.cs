/*
 * Defines settable category records (name, hidden, pinned, priority) and a manager that lists
 * them, updates one at a time, or clears them.
 */
using System.Collections.Generic;

namespace ZaldeLio
{
public interface ICategoryInfo
{
	string Name
	{
		get;
		set;
	}

	bool Hidden
	{
		get;
		set;
	}

	bool Pinned
	{
		get;
		set;
	}

	int Priority
	{
		get;
		set;
	}
}

public interface ICategoriesManager
{
	bool GetCategoryList(out List<ICategoryInfo> listCategoryInfo);
	bool UpdateCategory(ICategoryInfo categoryInfo);
	bool ClearCategories();
}
}
