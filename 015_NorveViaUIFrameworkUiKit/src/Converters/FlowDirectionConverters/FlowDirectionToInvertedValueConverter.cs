/*
 * Swaps flow directions, so LeftToRight becomes RightToLeft and RightToLeft becomes LeftToRight.
 * ConvertBack reverses the same swap through the base comparisons.
 */
using System.Windows;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.FlowDirectionConverters
{
	[ValueConversion(typeof(FlowDirection), typeof(FlowDirection))]
	public sealed class FlowDirectionToInvertedValueConverter : BaseFlowDirectionConverter<FlowDirection>
	{
		public FlowDirectionToInvertedValueConverter() : base(FlowDirection.RightToLeft, FlowDirection.LeftToRight)
		{
		}
	}
}
