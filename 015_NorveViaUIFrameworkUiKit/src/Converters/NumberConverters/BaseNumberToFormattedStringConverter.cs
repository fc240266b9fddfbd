/*
 * Screens bound values before formatting. Only boxed built-in integer and floating-point types
 * reach the abstract one-argument Convert. Null and anything else, including numeric strings,
 * become DependencyProperty.UnsetValue. Target type, parameter and culture are ignored.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.NumberConverters
{
    public abstract class BaseNumberToFormattedStringConverter : ValueConverterMarkupExtension<BaseNumberToFormattedStringConverter>
	{
		/// <summary>
		/// When reached through the binding overload, value is always one of the numeric types
		/// accepted by ValueIsValid.
		/// </summary>
		public abstract Object Convert(Object value);

		private static Boolean ValueIsValid(Object value)
		{
			return value switch
			{
				null => false,
				Byte => true,
				Decimal => true,
				Double => true,
				Int16 => true,
				Int32 => true,
				Int64 => true,
				SByte => true,
				Single => true,
				UInt16 => true,
				UInt32 => true,
				UInt64 => true,
				_ => false
			};
		}

		public override Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) 
			=> ValueIsValid(value) ? Convert(value) : DependencyProperty.UnsetValue;
	}
}
