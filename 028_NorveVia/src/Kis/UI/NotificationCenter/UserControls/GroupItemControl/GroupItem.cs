/*
 * Provides a templated content control that, once loaded, makes its enclosing FlowGridItem span
 * two columns. Without such an ancestor nothing changes. The static constructor ties it to its own
 * default style.
 */
namespace NorveVia.Kis.UI.NotificationCenter.UserControls.GroupItemControl
{
	using System.Windows;
	using System.Windows.Controls;
	using NorveVia.UI.Framework.UiKit.Controls;
	using NorveVia.UI.Framework.UiKit.Extensions;


	public sealed class GroupItem : ContentControl
	{
		static GroupItem()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupItem), new FrameworkPropertyMetadata(typeof(GroupItem)));
		}

		public GroupItem()
		{
			this.WhenLoaded(SetSpan);
		}

		private void SetSpan()
		{
			this.FindVisualParent<FlowGridItem>()
				?.SetValue(FlowGridItem.ColumnSpanProperty, 2);
		}
	}
}
