using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Diagnostics.Internals;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Diagnostics
{
	/// <summary>
	/// Extension methods that produce descriptor parts from well-known dependency properties.
	/// </summary>
	public static class VisualTreeDescriptorExtensions
	{
		private const string LocalizationKey = "LOC";
		private const string ElementNameKey = "NAME";
		private const string ItemsCountKey = "Items.Count";
		private const string ItemIndexKey = "Index";
		private const string ScopeSeparator = "_";
		private const string ParameterPathMarker = "(0)";

		/// <summary>
		/// Returns the LOC descriptor part reporting the current localization key of the element,
		/// derived from the attached localization metadata.
		/// </summary>
		public static string GetLocalizationPart(this DependencyObject element, DependencyProperty property)
		{
			Guard.ArgumentIsNotNull(element, null, "element");
			Guard.ArgumentIsNotNull(property, null, "property");

			MetadataItem localization = MetadataHelper.GetPropertyMetadata(element, property);
			if (localization == null)
			{
				return null;
			}

			string key = string.IsNullOrWhiteSpace(localization.Scope)
				? localization.Key
				: localization.Scope + ScopeSeparator + localization.Key;

			return DescriptorPartFormatter.FormatPart(LocalizationKey, key);
		}

		/// <summary>
		/// Returns a descriptor part describing the binding assigned to a dependency property,
		/// or <see langword="null"/> when no binding exists or it cannot be interpreted reliably.
		/// </summary>
		public static string GetBindingPathPart(this DependencyObject element, DependencyProperty property)
		{
			Guard.ArgumentIsNotNull(element, null, "element");
			Guard.ArgumentIsNotNull(property, null, "property");

			PropertyPath bindingPath = BindingOperations.GetBinding(element, property)?.Path;
			if (bindingPath == null)
			{
				return null;
			}

			string name = bindingPath.Path;
			if (name == ParameterPathMarker)
			{
				if (bindingPath.PathParameters.Count == 0
				    || !(bindingPath.PathParameters[0] is System.Reflection.PropertyInfo propertyInfo))
				{
					return null;
				}

				name = propertyInfo.Name;
			}

			return string.IsNullOrWhiteSpace(name)
				? null
				: DescriptorPartFormatter.FormatPart(property.Name, name);
		}

		/// <summary>
		/// Returns a descriptor part describing the value of a dependency property, or
		/// <see langword="null"/> when the property is unset, of an unexpected type or the value
		/// is recognized as irrelevant (for example, because it equals the default one).
		/// </summary>
		public static string GetValuePart<TValue>(this DependencyObject element, DependencyProperty property,
			Func<TValue, bool> shouldSkip = null)
		{
			Guard.ArgumentIsNotNull(element, null, "element");
			Guard.ArgumentIsNotNull(property, null, "property");

			object rawValue = element.GetValue(property);
			if (rawValue == null || rawValue == DependencyProperty.UnsetValue
			    || !(rawValue is TValue typedValue))
			{
				return null;
			}

			if (shouldSkip != null && shouldSkip(typedValue))
			{
				return null;
			}

			return DescriptorPartFormatter.FormatPart(property.Name, DescriptorPartFormatter.FormatValue(rawValue));
		}

		/// <summary>
		/// Returns the NAME descriptor part reporting the name of the element, or
		/// <see langword="null"/> when the element is unnamed.
		/// </summary>
		public static string GetElementNamePart(this DependencyObject element)
		{
			Guard.ArgumentIsNotNull(element, null, "element");

			string name = (element as FrameworkElement)?.Name ?? (element as FrameworkContentElement)?.Name;
			return string.IsNullOrWhiteSpace(name)
				? null
				: DescriptorPartFormatter.FormatPart(ElementNameKey, name);
		}

		/// <summary>
		/// Returns the Items.Count descriptor part reporting the size of the element items source,
		/// or <see langword="null"/> when the element does not maintain a non-empty collection of items.
		/// </summary>
		public static string GetItemsCountPart(this DependencyObject element)
		{
			Guard.ArgumentIsNotNull(element, null, "element");

			ItemsControl container = element as ItemsControl;
			return container?.Items == null || container.Items.Count <= 0
				? null
				: DescriptorPartFormatter.FormatPart(ItemsCountKey,
					DescriptorPartFormatter.FormatValue(container.Items.Count));
		}

		/// <summary>
		/// Returns the Index descriptor part reporting the position of an item container within
		/// its owning items control, or <see langword="null"/> when the element is not an item container.
		/// </summary>
		public static string GetItemIndexPart(this DependencyObject element)
		{
			Guard.ArgumentIsNotNull(element, null, "element");

			ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(element);
			if (owner == null)
			{
				return null;
			}

			int index = owner.ItemContainerGenerator.IndexFromContainer(element);
			return index < 0
				? null
				: DescriptorPartFormatter.FormatPart(ItemIndexKey, DescriptorPartFormatter.FormatValue(index));
		}
	}
}
