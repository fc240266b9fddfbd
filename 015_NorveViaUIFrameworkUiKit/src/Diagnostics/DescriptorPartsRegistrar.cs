/*
 * Fills a visual tree descriptor service with part providers for standard WPF and UI Kit element
 * types. Each RegisterParts call maps one element type to an ordered list of lambdas. Each lambda
 * reads something from the element and returns a formatted part or null. The service joins these
 * lists along the element's inheritance chain, base types first, so a derived type such as
 * ToggleButton also gets the ButtonBase parts. Each type is registered only once here, because a
 * second RegisterParts call for the same type throws.
 */
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using MenuItem = System.Windows.Controls.MenuItem;

namespace NorveVia.UI.Framework.UiKit.Diagnostics
{
	/// <summary>
	/// Registers standard descriptor parts for the known UI Kit element types.
	/// </summary>
	[RegisterType(LifetimeType.Transient, typeof(IDescriptorPartsRegistrar))]
	public class DescriptorPartsRegistrar : IDescriptorPartsRegistrar
	{
		/// <summary>
		/// Called by the service constructor with the service itself. An override that extends a
		/// type registered here must call AddParts for that type after the base call, because
		/// RegisterParts for an already registered type throws InvalidOperationException.
		/// </summary>
		public virtual void RegisterTo(IVisualTreeDescriptorService service)
		{
			Guard.ArgumentIsNotNull(service, null, "service");
			// Empty provider lists still count as registrations. Windows and user controls, and
			// their subclasses, are therefore treated as significant and appear in path
			// descriptors with only their type name and tag.
			service.RegisterParts<Window>(Array.Empty<DescriptorPartProvider>());
			service.RegisterParts<UserControl>(Array.Empty<DescriptorPartProvider>());
			// Yields the ItemsSource binding path first, so a binding with Path=Orders gives
			// ItemsSource:Orders. The item count follows, and only when it is above zero.
			service.RegisterParts<ItemsControl>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, ItemsControl.ItemsSourceProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetItemsCountPart(element)));
			// The DataContext part appears only when the data context is an enum value, formatted
			// by name, e.g. DataContext:Left for HorizontalAlignment.Left. Index comes from the
			// owner's container generator and is left out when there is no owning items control or
			// the index is negative.
			service.RegisterParts<ListBoxItem>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<Enum>(element, FrameworkElement.DataContextProperty, null)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetItemIndexPart(element)));
			// Parts come out in this order: localization key, command binding path, the four
			// icons, element name. Icons equal to UIKitUnset are skipped through IsIconUnset, so
			// unset icon slots add nothing.
			service.RegisterParts<ButtonBase>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetLocalizationPart(element, ContentControl.ContentProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, ButtonBase.CommandProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_16>(element, ButtonBaseInternals.LeftIcon16Property, IsIconUnset)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_16>(element, ButtonBaseInternals.RightIcon16Property, IsIconUnset)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_24>(element, ButtonBaseInternals.LeftIcon24Property, IsIconUnset)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_24>(element, ButtonBaseInternals.RightIcon24Property, IsIconUnset)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetElementNamePart(element)));
			// IsChecked is a nullable bool, so an indeterminate (null) state gives no value part,
			// while true gives IsChecked:True.
			service.RegisterParts<ToggleButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, ToggleButton.IsCheckedProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<bool>(element, ToggleButton.IsCheckedProperty, null)));
			service.RegisterParts<IconButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_16>(element, IconButton.IconProperty, IsIconUnset)));
			service.RegisterParts<BigIconButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_24>(element, BigIconButton.IconProperty, IsIconUnset)));
			service.RegisterParts<ContextMenuButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetLocalizationPart(element, ContentControl.ContentProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<UIKitIcon_16>(element, ContextMenuButton.IconProperty, IsIconUnset)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetElementNamePart(element)));
			service.RegisterParts<SplitButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, SplitButton.CommandProperty)));
			service.RegisterParts<ExpandButton>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, ExpandButton.CommandProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<bool>(element, ExpandButton.IsExpandedProperty, null)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetElementNamePart(element)));
			service.RegisterParts<Hyperlink>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, Hyperlink.CommandProperty)));
			service.RegisterParts<MenuItem>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetLocalizationPart(element, HeaderedItemsControl.HeaderProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetValuePart<Enum>(element, FrameworkElement.DataContextProperty, null)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, MenuItem.CommandProperty)), new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetElementNamePart(element)));
			service.RegisterParts<TextBox>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, TextBox.TextProperty)));
			service.RegisterParts<PasswordInput>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetBindingPathPart(element, PasswordInput.PasswordProperty)));
			service.RegisterParts<TabItem>(new DescriptorPartProvider((DependencyObject element) => VisualTreeDescriptorExtensions.GetLocalizationPart(element, HeaderedContentControl.HeaderProperty)));
		}

		/// <summary>
		/// Used as the skip filter for GetValuePart, so icon properties left at UIKitUnset produce
		/// no descriptor part. There is one overload per icon enum because each icon size is a
		/// separate type.
		/// </summary>
		private static bool IsIconUnset(UIKitIcon_16 icon)
		{
			return icon == UIKitIcon_16.UIKitUnset;
		}

		private static bool IsIconUnset(UIKitIcon_24 icon)
		{
			return icon == UIKitIcon_24.UIKitUnset;
		}
	}
}
