/*
 * File selection wizard page that shows a drag panel while something is dragged over its hosting
 * window, and hides it when the drag leaves or is dropped. It also passes mouse wheel events from
 * folder lists to their parent, so the surrounding area scrolls.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.DropDownPanel;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
	public sealed partial class SelectFiles
	{
		/// <summary>
		/// Registered without metadata, so the value stays false until a drag enters the window.
		/// </summary>
		public static readonly DependencyProperty IsDragPanelVisibleProperty = DependencyProperty.Register(
			nameof(IsDragPanelVisible), typeof(bool), typeof(SelectFiles));

		private Window _window;

		public SelectFiles()
		{
			InitializeComponent();

			Loaded += SelectFiles_Loaded;
			Unloaded += SelectFiles_Unloaded;
		}

		private void SelectFiles_Loaded(object sender, RoutedEventArgs e)
		{
			// The window is looked up again on each load and kept, so Unloaded removes the
			// handlers from that same window.
			_window = Window.GetWindow(this);
			_window.DragEnter += Window_DragEnter;
			// Drop reuses the leave handler so the panel hides once items are dropped.
			_window.Drop += Window_DragLeave;
			_window.DragLeave += Window_DragLeave;
		}

		private void SelectFiles_Unloaded(object sender, RoutedEventArgs e)
		{
			_window.DragEnter -= Window_DragEnter;
			_window.Drop -= Window_DragLeave;
			_window.DragLeave -= Window_DragLeave;
		}

		public bool IsDragPanelVisible
		{
			get { return (bool)GetValue(IsDragPanelVisibleProperty); }
			set { SetValue(IsDragPanelVisibleProperty, value); }
		}

		private void Window_DragEnter(object sender, DragEventArgs e)
		{
			IsDragPanelVisible = true;
		}

		private void Window_DragLeave(object sender, DragEventArgs e)
		{
			IsDragPanelVisible = false;
		}

		private void FolderList_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Marks the original event handled so the list does not scroll itself, then raises a
			// copy on the direct Parent with the same device, timestamp and delta.
			if (sender is TreeListBox && !e.Handled)
			{
				e.Handled = true;
				var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
				{
					RoutedEvent = MouseWheelEvent,
					Source = sender
				};
				var parent = (UIElement)((FrameworkElement)sender).Parent;
				parent.RaiseEvent(eventArg);
			}
		}
	}
}
