#nullable enable
namespace NorveVia.UI.Core.Statistic
{
	/// <summary>
	/// Tells the controller to not count actions of this controller's associated view as viewId actions.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class UiEventIgnoreViewAttribute : System.Attribute
	{
	}
}
