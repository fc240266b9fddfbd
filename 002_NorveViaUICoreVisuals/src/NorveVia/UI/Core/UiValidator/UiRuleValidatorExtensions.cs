/*
 * Reads visibility, focusability and enabled state from either a UIElement or a ContentElement,
 * and returns false for any other DependencyObject. A ContentElement has no IsVisible of its own,
 * so its visibility comes from the nearest UIElement ancestor in the logical tree.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using System.Windows;

	public static class UiRuleValidatorExtensions
	{
		public static bool IsVisible( this DependencyObject dependencyObject )
		{
			return dependencyObject switch
			{
				ContentElement element => element.IsVisibleInLogicalTree(),
				UIElement uiElement => uiElement.IsVisible,
				_ => false
			};
		}

		public static bool IsFocusable( this DependencyObject dependencyObject )
		{
			return dependencyObject switch
			{
				ContentElement item => item.Focusable,
				UIElement uiElement => uiElement.Focusable,
				_ => false
			};
		}

		public static bool IsEnabled( this DependencyObject dependencyObject )
		{
			return dependencyObject switch
			{
				ContentElement item => item.IsEnabled,
				UIElement uiElement => uiElement.IsEnabled,
				_ => false
			};
		}

		/// <summary>
		/// Climbs logical parents one step at a time through non-UIElement nodes.
		/// </summary>
		internal static bool IsVisibleInLogicalTree( this ContentElement element )
		{
			DependencyObject current = element;

			while ( true )
			{
				var parent = LogicalTreeHelper.GetParent( current );

				switch ( parent )
				{
					case null:
						// Reaching the root without meeting a UIElement counts as hidden.
						return false;
					case UIElement uIElement:
						return uIElement.IsVisible;
					default:
						current = parent;
						continue;
				}
			}
		}
	}
}
