#region Namespaces


#endregion

namespace IxtaVel.Common
{
	/// <summary>
	/// Both means the default and advanced filters apply together.
	/// </summary>
	public enum FilterType
	{
		DefaultFilter,
		AdvancedFilter,
		Both
	}

	public enum BrowserMode
	{
		Silverlight,
		Browser,
		ThirdParty
	}
}
