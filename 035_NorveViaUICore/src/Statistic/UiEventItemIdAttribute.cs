#nullable enable
namespace NorveVia.UI.Core.Statistic
{
	/// <summary>
	/// Explicitly defines that the property is a "view" id.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	public sealed class UiEventItemIdAttribute : System.Attribute
	{
	}
}
