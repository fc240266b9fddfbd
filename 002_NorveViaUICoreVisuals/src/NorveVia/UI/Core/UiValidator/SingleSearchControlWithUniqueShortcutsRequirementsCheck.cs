/*
 * Fails a window when key gestures from its visible search controls share a display string,
 * whether they come from two controls or repeat within one.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using NorveVia.UI.Framework.UiKit.Controls;
	using NorveVia.UI.Framework.UiKit.Extensions;
	using NorveVia.UI.Framework.UiKit.Input.Shortcuts;

	public sealed class SingleSearchControlWithUniqueShortcutsRequirementsCheck : UiValidationRuleBase<Window>
	{
		protected override bool IsComplyWithRule( Window window )
		{
			// Controls with null Shortcuts are skipped. Two gestures both shown as Ctrl+F form one
			// group of count 2, so the window fails. A window with no search controls yields true.
			return window.TraverseVisualChildren( static dependencyObject => dependencyObject.IsVisible() )
				.OfType<Search>()
				.Where( searchControl => searchControl.Shortcuts is not null )
				.SelectMany( searchControl => searchControl
					.Shortcuts!
					.Select( (Shortcut shortcut) => new ValueTuple<Search, KeyGesture>( searchControl, shortcut.ToKeyGesture() ) ) )
				.GroupBy( (item) => item.Item2.DisplayString )
				.All( group => group.Count() == 1 );
		}
	}
}
