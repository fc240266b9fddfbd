/*
 * Collapses an element for LeftToRight and shows it for RightToLeft. ConvertBack maps Collapsed
 * and Visible back, and throws for Hidden.
 */
using System.Windows;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.FlowDirectionConverters
{
	[ValueConversion(typeof(FlowDirection), typeof(Visibility))]
	public sealed class FlowDirectionToVisibilityInverseConverter : BaseFlowDirectionConverter<Visibility>
	{
		public FlowDirectionToVisibilityInverseConverter() : base(Visibility.Collapsed, Visibility.Visible)
		{
		}
	}
}
