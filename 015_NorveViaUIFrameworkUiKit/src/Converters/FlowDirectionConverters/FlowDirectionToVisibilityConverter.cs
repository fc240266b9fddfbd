/*
 * Shows an element for LeftToRight and collapses it for RightToLeft. ConvertBack maps Visible and
 * Collapsed back, and throws for Hidden.
 */
using System.Windows;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.FlowDirectionConverters
{
	[ValueConversion(typeof(FlowDirection), typeof(Visibility))]
	public sealed class FlowDirectionToVisibilityConverter : BaseFlowDirectionConverter<Visibility>
	{
		public FlowDirectionToVisibilityConverter() : base(Visibility.Visible, Visibility.Collapsed)
		{
		}
	}
}
