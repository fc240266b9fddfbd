/*
 * Declares an icon enum holding a single member, UIKitUnset.
 */
namespace NorveVia.UI.Framework.UiKit.Icons
{
	public enum UIKitIcon_48
	{
		UIKitUnset
	}
}
