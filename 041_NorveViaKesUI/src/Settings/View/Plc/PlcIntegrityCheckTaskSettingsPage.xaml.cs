/*
 * Settings page that loads its XAML and passes mouse-wheel input from an inner TreeListBox on to
 * that list's parent element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Plc;

public partial class PlcIntegrityCheckTaskSettingsPage : ConfirmationSettingsControl
{
	public PlcIntegrityCheckTaskSettingsPage()
	{
		InitializeComponent();
	}

	private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
	{
		// Marking the preview as handled keeps the list from consuming the wheel, and a new
		// MouseWheel event with the same delta is raised on the parent, which must be a UIElement.
		if (sender is NorveVia.UI.Core.Visuals.Controls.TreeListBox.TreeListBox && !e.Handled)
		{
			e.Handled = true;
			var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
			{
				RoutedEvent = MouseWheelEvent,
				Source = sender
			};

			((UIElement)((Control)sender).Parent).RaiseEvent(eventArg);
		}
	}
}
