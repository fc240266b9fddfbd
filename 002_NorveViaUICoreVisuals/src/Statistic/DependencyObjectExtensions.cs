/*
 * Builds short "label:value" strings that describe a WPF element from its statistics name and
 * info, its Name, its type, a localization scope and key, a property value or a binding path. Each
 * method returns the empty string when it has nothing to report. The methods share no state and
 * read the element each time they are called.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using NorveVia.UI.Core.Reflection;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata;

namespace NorveVia.UI.Core.Visuals.Statistic
{
	public static class DependencyObjectExtensions
	{
		internal static string GetStatisticsTagOrEmpty(this DependencyObject dependencyObject)
		{
			var info = UIStatistics.GetInfo(dependencyObject);
			var name = UIStatistics.GetName(dependencyObject);

			// An empty result needs both parts blank; if only one is set, the other side of the
			// colon stays empty, so name "Save" with no info gives "Save:".
			if (string.IsNullOrWhiteSpace(info) && string.IsNullOrWhiteSpace(name))
			{
				return string.Empty;
			}

			return $"{name}:{info}";
		}

		internal static string GetControlNameOrEmpty(this DependencyObject dependencyObject)
		{
			// FrameworkElement and FrameworkContentElement are separate WPF hierarchies, so at
			// most one of these two checks can match.
			if (dependencyObject is FrameworkElement frameworkElement && !string.IsNullOrWhiteSpace(frameworkElement.Name))
			{
				return $"NAME:{frameworkElement.Name}";
			}

			if (dependencyObject is FrameworkContentElement frameworkContentElement && !string.IsNullOrWhiteSpace(frameworkContentElement.Name))
			{
				return $"NAME:{frameworkContentElement.Name}";
			}

			return string.Empty;
		}

		/// <summary>
		/// The data context the statistics describe an element by, as DependencyObjectInfoProvider reads it.
		/// </summary>
		public static object GetDataContext(this DependencyObject dependencyObject) => DependencyObjectInfoProvider.GetDataContext(dependencyObject);

		internal static string GetTypeName(this DependencyObject dependencyObject)
		{
			// This is the short CLR type name, so a Button gives "Button".
			return dependencyObject.DependencyObjectType.Name;
		}

		public static string GetLocalizationTagOrEmpty(this DependencyObject dependencyObject, DependencyProperty dependencyProperty)
		{
			// This is null when the property has no MultiBinding, and both lookups below then fall
			// through to the empty string.
			var multiBinding = BindingOperations.GetMultiBinding(dependencyObject, dependencyProperty);

			// A MetadataItem source wins over a ResourceDelivery source, and only the first
			// matching binding counts.
			var metadataItem = multiBinding?.Bindings.OfType<Binding>().Select(b => b.Source).OfType<MetadataItem>().FirstOrDefault();
			if (metadataItem != null)
			{
				return $"LOC:{metadataItem.Scope}_{metadataItem.Key}";
			}

			var resourceDelivery = multiBinding?.Bindings.OfType<Binding>().Select(b => b.Source).OfType<ResourceDelivery>().FirstOrDefault();
			// A ResourceDelivery without a current base extension yields the empty string.
			var locMarkupExtension = resourceDelivery?.CurrentBaseExtension;
			if (locMarkupExtension != null)
			{
				return $"LOC:{locMarkupExtension.Scope}_{locMarkupExtension.Key}";
			}

			return string.Empty;
		}

		internal static string GetPropertyValueOrEmpty(this DependencyObject dependencyObject, DependencyProperty dependencyProperty, Type valueType, bool checkForBaseType = true)
		{
			var dependencyPropertyValue = dependencyObject.GetValue(dependencyProperty);

			// UnsetValue is tested as well as null, so a property with no value set produces no
			// output.
			if (dependencyPropertyValue == null || dependencyPropertyValue == DependencyProperty.UnsetValue)
			{
				return string.Empty;
			}

			// By default the value's direct base type must equal valueType exactly. With class D :
			// B, a D value matches valueType B, but a subclass of D does not.
			if ((checkForBaseType ? dependencyPropertyValue.GetType().BaseType : dependencyPropertyValue.GetType()) != valueType)
			{
				return string.Empty;
			}

			var dependencyPropertyName = dependencyProperty.Name;

			return $"{dependencyPropertyName}:{dependencyPropertyValue}";
		}

		public static string GetPropertyValueOrEmpty(this DependencyObject dependencyObject, PropertyPath propertyPath)
		{
			// The label is the full path text, so "Content.Text" with value "Hi" gives
			// "Content.Text:Hi".
			var dependencyPropertyValue = ReflectionHelper.GetPropertyValue(dependencyObject, propertyPath);
			var dependencyPropertyName = propertyPath.Path;

			if (dependencyPropertyValue == null)
			{
				return string.Empty;
			}

			return $"{dependencyPropertyName}:{dependencyPropertyValue}";
		}

		public static string GetPropertyBindingPathOrEmpty(this DependencyObject dependencyObject, DependencyProperty dependencyProperty)
		{
			BindingExpression bindingExpression = null;

			// Any other DependencyObject leaves the expression null and returns the empty string.
			if (dependencyObject is FrameworkElement frameworkElement)
			{
				bindingExpression = frameworkElement.GetBindingExpression(dependencyProperty);
			}

			if (dependencyObject is FrameworkContentElement frameworkContentElement)
			{
				bindingExpression = frameworkContentElement.GetBindingExpression(dependencyProperty);
			}

			// A binding with no path, such as {Binding}, also gives the empty string.
			if (bindingExpression?.ParentBinding?.Path?.Path == null || string.IsNullOrWhiteSpace(bindingExpression.ParentBinding.Path.Path))
			{
				return string.Empty;
			}

			var dependencyPropertyBindingPath = bindingExpression.ParentBinding.Path.Path;
			var dependencyPropertyName = dependencyProperty.Name;

			return $"{dependencyPropertyName}:{dependencyPropertyBindingPath}";
		}
	}
}
