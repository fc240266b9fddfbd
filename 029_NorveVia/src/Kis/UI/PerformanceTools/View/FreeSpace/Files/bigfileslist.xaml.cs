/*
 * Code-behind for a view with a not-important files list and, when visible, a notification and an
 * important-files list inside a scroll viewer. It sizes the lists to fill the viewport height each
 * time the viewer resizes or the important list's visibility changes. It also lets a click
 * anywhere on the select-all header toggle it, and lets Space toggle the selected file's check
 * mark.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ColumnHeaders;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for BigFilesList.xaml
    /// </summary>
    public partial class BigFilesList {

        private readonly IDeferredAction _resizingDoneDebouncer;

        public BigFilesList() {
            InitializeComponent();
            // Each resize recalculates at once and also schedules a debounced pass on the UI
            // thread, so one final recalculation runs 300 ms after the last size change.
            _resizingDoneDebouncer = DeferredActionFactory.CreateDebouncerOnUi(RecalculateListsSize, TimeSpan.FromMilliseconds(300));
        }
        
        private void ScrollViewer_OnSizeChanged(object sender, SizeChangedEventArgs e) {
            RecalculateListsSize();
            _resizingDoneDebouncer.Execute();
        }
        
        /// <summary>
        /// Example: viewport 500, notification height 40 with 8 above and 8 below, and a bottom
        /// margin of 10 on the not-important files list give a required height of 66. With
        /// MinHeight 100 for each list, 500 is at least 266, so each list gets (500 - 66) / 2 =
        /// 217.
        /// </summary>
        private void RecalculateListsSize() {
            var filesMargin = NotImportantFiles.Margin;
            Guard.Assert(filesMargin.Top == 0);
            if (ImportantFiles.Visibility == Visibility.Visible) {
                var warningHeight = Notification.ActualHeight;
                var warningMargin = Notification.Margin;
                var importantFilesMargin = ImportantFiles.Margin;
                var headerFooterHeight = filesMargin.Bottom + warningMargin.Top + warningMargin.Bottom + importantFilesMargin.Top;
                var requiredHeight = warningHeight + headerFooterHeight;
                Guard.Assert(importantFilesMargin.Top == 0);
                // Both lists get space only when each can reach its MinHeight. Otherwise both
                // collapse to zero height.
                if (ScrollViewer.ViewportHeight >= (NotImportantFiles.MinHeight + requiredHeight + ImportantFiles.MinHeight)) {
                    var widthsForLists = Math.Max(ScrollViewer.ViewportHeight - requiredHeight, 0d) / 2;
                    NotImportantFiles.Height = ImportantFiles.Height = widthsForLists;
                } else {
                    NotImportantFiles.Height = ImportantFiles.Height = 0;
                }
            } else {
                NotImportantFiles.Height = Math.Max(ScrollViewer.ViewportHeight - filesMargin.Bottom, 0d);
            }
        }
        
        private void SelectAll_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            var header = (CheckBoxColumnHeader)sender;
            // A click on the inner CheckBox is left to the CheckBox itself. A click anywhere else
            // on the header flips IsChecked, and null is treated as false, so it becomes true.
            var isMouseInterruptingStateChange = header.FindVisualChild<CheckBox>()?.IsMouseOver == true;
            if (!isMouseInterruptingStateChange) {
                header.IsChecked = !(header.IsChecked == true);
            }
        }

        private void ImportantFiles_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
            RecalculateListsSize();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e) {
            // Space flips the check mark only when the sender is a TreeListBox whose selected item
            // is a FileViewModel. Other keys and other selections are ignored here.
            if (e.Key == Key.Space && sender is TreeListBox listBox && listBox.SelectedItem is FileViewModel fileViewModel) {
                fileViewModel.IsChecked = !fileViewModel.IsChecked;
            }
        }
    }
}
