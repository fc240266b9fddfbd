/*
 * Kinds of customized notification command: action, URL opening, alias execution, promo page
 * navigation.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	public enum CustomizedCommandType
	{
		Action,
		OpenUrl,
		AliasExecution,
		PromoPageNavigation
	}
}
