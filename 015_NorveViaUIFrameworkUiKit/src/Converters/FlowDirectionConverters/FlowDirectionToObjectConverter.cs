/*
 * Maps a flow direction to objects set in markup through LeftToRight and RightToLeft. Both start
 * null, so an unset side converts to null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.FlowDirectionConverters
{
	[ValueConversion(typeof(FlowDirection), typeof(Object))]
	public sealed class FlowDirectionToObjectConverter : BaseFlowDirectionConverter<Object>
	{
		public FlowDirectionToObjectConverter() : base(null, null)
		{
		}
	}
}
