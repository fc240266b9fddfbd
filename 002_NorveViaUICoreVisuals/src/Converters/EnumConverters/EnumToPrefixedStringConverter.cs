/*
 * Turns a value into a localized string by building a resource key from Prefix plus the value's
 * text and looking it up in Scope through LocalizedResourcesProvider.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Core.Visuals.Log;

namespace NorveVia.UI.Core.Visuals.Converters.EnumConverters
{
	#region

	#endregion

	/// <summary>
	///  Конвертер, который принимает перечисление на вход и возвращает локализованную строку
	/// </summary>
	public class EnumToPrefixedStringConverter : ValueConverterMarkupExtension<EnumToPrefixedStringConverter>
	{
		#region Private members

		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreVisualsTraceComponents.Converters);

		#endregion

		#region Functions

		/// <summary>
		/// Задает область (Scope) ресурсной строки
		/// </summary>
		public string Scope { get; set; }
		
		/// <summary>
		/// Задает префикс для ресурсной строки: [Prefix][значение перечисления, преобразованной в строку] 
		/// </summary>
		public string Prefix { get; set; }

		public EnumToPrefixedStringConverter()
		{
			// With these defaults the key is the value's text alone, looked up in the Common
			// scope.
			Scope = "Common";
			Prefix = String.Empty;
		}

		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
			{
				Trace.TraceWarning("EnumToPrefixedStringConverter value = null");
				return DependencyProperty.UnsetValue;
			}
			// The lookup is skipped only when both parts are blank; a blank value with a non-blank
			// Prefix still looks up the prefix alone.
			if (string.IsNullOrWhiteSpace(value.ToString()) && string.IsNullOrWhiteSpace(Prefix))
			{
				Trace.TraceWarning("EnumToPrefixedStringConverter value and prefix is IsNullOrWhiteSpace");
				return DependencyProperty.UnsetValue;
			}
			// Example: Prefix Status_ with the enum value Ready looks up the key Status_Ready in
			// Scope.
			return LocalizedResourcesProvider.GetResourceString(Prefix + value, Scope, false);
		}

		public string Convert(string value)
		{
			// A null value gives UnsetValue, which is not a string, so this overload returns an
			// empty string.
			return Convert(value, null, null, null) as string ?? String.Empty;
		}

		#endregion
	}
}
