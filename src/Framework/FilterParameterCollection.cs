using System;
using System.Collections.ObjectModel;

namespace BrariVan.Utility.Filter
{
	/// <summary>
	/// The conditions of a filter, all of which an object must pass.
	/// </summary>
	[Serializable]
	public class FilterParameterCollection : Collection<FilterParameter>
	{
	}
}
