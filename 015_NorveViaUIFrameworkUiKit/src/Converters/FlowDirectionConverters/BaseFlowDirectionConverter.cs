/*
 * Maps a FlowDirection to one of two values of type T and back. Convert returns LeftToRight for
 * FlowDirection.LeftToRight and RightToLeft for any other direction, and ConvertBack compares the
 * bound value with each stored value using the default equality comparer. Subclasses fix both
 * values in the constructor, and the properties stay settable from markup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.FlowDirectionConverters
{
	public abstract class BaseFlowDirectionConverter<T> : ValueConverterMarkupExtension<BaseFlowDirectionConverter<T>>
	{
		protected BaseFlowDirectionConverter(T ltrValue, T rtlValue)
		{
			LeftToRight = ltrValue;
			RightToLeft = rtlValue;
		}

		public T LeftToRight { get; set; }

		public T RightToLeft { get; set; }

		public sealed override Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			return Guard.EnsureIsInstanceOfType<FlowDirection>(value) == FlowDirection.LeftToRight ? LeftToRight : RightToLeft;
		}

		public sealed override Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			// LeftToRight is tested first, so when both stored values are equal ConvertBack
			// returns FlowDirection.LeftToRight.
			if (value is T leftToRight && EqualityComparer<T>.Default.Equals(leftToRight, LeftToRight))
			{
				return FlowDirection.LeftToRight;
			}

			if (value is T rightToLeft && EqualityComparer<T>.Default.Equals(rightToLeft, RightToLeft))
			{
				return FlowDirection.RightToLeft;
			}

			throw new InvalidOperationException($"Failed to convert back value {value}.");
		}
	}
}
