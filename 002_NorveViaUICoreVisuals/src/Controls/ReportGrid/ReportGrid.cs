/*
 * A WPF ListView subclass that shows report rows in a GridView. It can build its columns from
 * column metadata on the items source, and it restores and saves each column's width, visibility
 * and order in key-value storage under a name derived from the element tree. When the grid loads
 * or gets a new items source, InitColumnInfos pairs every header with a ColumnInfo.
 * Property-changed handlers then keep each ColumnInfo and its GridViewColumn in step until
 * SavePreference writes the settings out and detaches the handlers. Right-clicking a header sets
 * SelectedColumnId and opens the shared filter menu, whose commands filter through
 * ISourceFiltering and sort through IVirtualSource.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Controls;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;
using NorveVia.UI.Core.Visuals.PersistentStorage;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Framework.UiKit.Input;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid
{
	/// <summary> Control to view report data in a grid. </summary>
	public class ReportGrid : ListView
	{
		#region Private fields

		/// <summary>
		/// One tracer shared by all instances, so the lifecycle messages append GetHashCode to tell
		/// instances apart.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.ReportGrid);
		// ReSharper disable once InconsistentNaming
		private static readonly Type TypeofThis = typeof(ReportGrid);
		/// <summary>
		/// Lower bound in pixels that OnGridViewColumnPropertyChanged applies to a visible column's
		/// width after it changes.
		/// </summary>
		private const double ColumnMinWidth = 25d;
		/// <summary>
		/// Template of the first VirtualListViewItem prepared, captured in
		/// PrepareContainerForItemOverride so that a container that showed a group row can be
		/// switched back to it.
		/// </summary>
		private ControlTemplate? _defaultTemplate = null;
		private readonly DelegateCommand _addFilterCommand;
		private readonly DelegateCommand _removeAllFilterCommand;
		private readonly DelegateCommand _removeFilterCommand;
		private readonly DelegateCommand _orderByAscendingCommand;
		private readonly DelegateCommand _orderByDescendingCommand;
		private readonly DelegateCommand _copyToClipboardCommand;
		private readonly DelegateCommand _restoreDefaultColumnsCommand;

		/// <summary>
		/// One converter instance, shared by every text column that GetMetaColumns generates.
		/// </summary>
		private readonly NewlinesRemover _newlineRemover = new NewlinesRemover();
        /// <summary>
        /// The clipboard service is resolved from the service locator on first use, not when the
        /// grid is constructed.
        /// </summary>
        private readonly Lazy<IClipboardService> _clipboard = new Lazy<IClipboardService>(ServiceLocator.GetService<IClipboardService>);
		/// <summary>
		/// Assigned by MakeViewName during InitColumnInfos and used by SavePreference as the view
		/// key for every column setting.
		/// </summary>
		private string _viewName;
		/// <summary>
		/// InitColumnInfos captures the storage here while loading, and SavePreference writes to
		/// this captured value rather than reading the property again.
		/// </summary>
		private IKeyValueStorage? _persistentStorage;

#pragma warning disable SA1310 // Field names should not contain underscore
		/// <summary> Dependency property defining IKeyValueStorage implementation. </summary>
		public static readonly DependencyProperty PersistentStorageProperty =
			DependencyProperty.Register("PersistentStorage", typeof(IKeyValueStorage), TypeofThis, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));
		/// <summary> Dependency property defining the pattern to apply to highlight the search result cells. </summary>
		public static readonly DependencyProperty HighlightPatternProperty =
			DependencyProperty.Register("HighlightPattern", typeof(string), typeof(Control), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary> Dependency property defining the cell background of the search result to provide the different colors. </summary>
		public static readonly DependencyProperty HighlightPatternBrushProperty =
			DependencyProperty.Register("HighlightPatternBrush", typeof(Brush), TypeofThis, new FrameworkPropertyMetadata(new SolidColorBrush(Colors.Gold) { Opacity = 0.3 }, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary> Dependency property defining whether the search is case-sensitive. </summary>
		public static readonly DependencyProperty IsHighlightPatternCaseSensitiveProperty =
			DependencyProperty.Register("IsHighlightPatternCaseSensitive", typeof(bool), typeof(TextBlock), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary> Dependency property defining the custom template for grouping rows. </summary>
		public static readonly DependencyProperty GroupTemplateProperty =
			DependencyProperty.Register("GroupTemplate", typeof(ControlTemplate), typeof(Control), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary> Attach dependency property defining the ObservableCollection`ColumnInfo. </summary>
		public static readonly DependencyProperty ColumnsProperty =
			DependencyProperty.RegisterAttached("Columns", typeof(ObservableCollection<ColumnInfo>), TypeofThis);
		/// <summary> Attach dependency property defining column filter context menu. </summary>
		public static readonly DependencyProperty FilterContextMenuProperty =
			DependencyProperty.RegisterAttached("FilterContextMenu", typeof(ContextMenu), TypeofThis);
		/// <summary> Attach dependency property defining the context menu. </summary>
		public static readonly DependencyProperty ItemContextMenuProperty =
			DependencyProperty.RegisterAttached("ItemContextMenu", typeof(ContextMenu), TypeofThis);
		/// <summary> Attach dependency property defining the selected column id. </summary>
		public static readonly DependencyProperty SelectedColumnIdProperty =
			DependencyProperty.RegisterAttached("SelectedColumnId", typeof(object), TypeofThis);
#pragma warning restore SA1310 // Field names should not contain underscore
		#endregion

		#region Constructor

		static ReportGrid()
		{
			// Makes the theme look up the style keyed by ReportGrid instead of ListView's style.
			DefaultStyleKeyProperty.OverrideMetadata(TypeofThis, new FrameworkPropertyMetadata(TypeofThis));
		}

		/// <summary> The control constructor. </summary>
		public ReportGrid()
		{
			Trace.TraceInformation("ReportGrid ctor " + GetHashCode());
			// Catches every bubbling ButtonBase click inside the grid; the handler acts only when
			// the original source is a GridViewColumnHeader.
			AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(this.GridViewColumnHeaderClickedHandler));
			AddHandler(LoadedEvent, new RoutedEventHandler(OnLoaded));
			AddHandler(UnloadedEvent, new RoutedEventHandler(OnUnloaded));
			// CanExecute of the filter, sort and copy commands is requeried whenever
			// SelectedColumnId is set.
			_addFilterCommand = new DelegateCommand(OnFilterByCommand, CanFilterBy);
			_removeFilterCommand = new DelegateCommand(OnRemoveByFilterCommand, CanRemoveFilterBy);
			// Enabled only when at least one column is filtered; false while Columns is null,
			// which is the case before the first init and after unload.
			_removeAllFilterCommand = new DelegateCommand(OnRemoveAllFilter, () => Columns?.Any(c => c.IsFiltered) ?? false);
			_orderByAscendingCommand = new DelegateCommand(OnOrderByAscendingCommand, () => true);
			_orderByDescendingCommand = new DelegateCommand(OnOrderByDescendingCommand, () => true);
			_copyToClipboardCommand = new DelegateCommand(OnCopyToClipboardCommand, CanCopyToClipboard);
			// Enabled only when IsColumnInfosChanged finds a difference from the defaults;
			// requeried each time a header is right-clicked.
			_restoreDefaultColumnsCommand = new DelegateCommand(ResetColumnInfos, IsColumnInfosChanged);
			DependencyPropertyDescriptor.FromProperty(ViewProperty, typeof(ListView)).AddValueChanged(this, ViewChanged);
		}
		#endregion

		#region Public properties

		/// <summary> Gets add filter command. </summary>
		public ICommand AddFilterCommand => _addFilterCommand;

		/// <summary> Gets remove filter command. </summary>
		public ICommand RemoveFilterCommand => _removeFilterCommand;

		/// <summary> Gets remove all filters command. </summary>
		public ICommand RemoveAllFiltersCommand => _removeAllFilterCommand;

		/// <summary> Gets order by ascending command. </summary>
		public ICommand OrderByAscendingCommand => _orderByAscendingCommand;

		/// <summary> Gets order by descending command. </summary>
		public ICommand OrderByDescendingCommand => _orderByDescendingCommand;

		/// <summary> Gets copy selected items to clipboard command. </summary>
		public ICommand CopyToClipboardCommand => _copyToClipboardCommand;

		/// <summary> Gets restore default columns command. </summary>
		public ICommand RestoreDefaultColumnsCommand => _restoreDefaultColumnsCommand;

		/// <summary> Gets or sets the IKeyValueStorage. </summary>
		public IKeyValueStorage? PersistentStorage
		{
			get
			{
				return (IKeyValueStorage)GetValue(PersistentStorageProperty);
			}
			set
			{
				SetValue(PersistentStorageProperty, value);
			}
		}

		#endregion

		#region Default event handlers

		/// <summary> Items collection change event handler. </summary>
		/// <param name="oldValue">IEnumerable old value.</param>
		/// <param name="newValue">IEnumerable new value.</param>
		protected override void OnItemsSourceChanged(IEnumerable? oldValue, IEnumerable? newValue)
		{
			base.OnItemsSourceChanged(oldValue, newValue);
			// Persists the columns of the previous source before they are replaced; SavePreference
			// returns early when Columns is null, as before the first load.
			SavePreference();
			// A null new source leaves the previous ColumnInfo collection in Columns, while its
			// handlers have already been detached by SavePreference.
			if (newValue != null)
				InitColumnInfos();
		}
		#endregion

		#region Private methods

		/// <summary>
		/// In Single mode copying needs a selected item that is not a group row; in Extended and
		/// Multiple modes any selection counts, group rows included; other modes throw.
		/// </summary>
		private bool CanCopyToClipboard()
		{
			switch (SelectionMode)
			{
				case SelectionMode.Single:
					return SelectedItem != null && !(SelectedItem is IVirtualGroup);
				case SelectionMode.Extended:
				case SelectionMode.Multiple:
					return SelectedItems?.Count > 0;
				default:
					ThrowInvalidSelectionMode();
					return false;
			}
		}

		private void OnCopyToClipboardCommand()
		{
			switch (SelectionMode)
			{
				case SelectionMode.Single:
					// The item's Localize() text is copied; an item that is not ILocalizable, or
					// no item, puts an empty string on the clipboard.
					_clipboard.Value.SetText((SelectedItem as ILocalizable)?.Localize() ?? "");
					break;
				case SelectionMode.Extended:
				case SelectionMode.Multiple:
					if (SelectedItems?.Count > 0)
                    {
						if (SelectedItems.Count == 1)
                        {
							// A single selection in multi-select modes is copied without a
							// trailing newline.
							_clipboard.Value.SetText((SelectedItems[0] as ILocalizable)?.Localize() ?? "");
                        }
						else
                        {
							var localizedResult = new StringBuilder();

							// The foreach casts every selected item to ILocalizable, so each one
							// must implement it; a null item adds an empty line, and lines follow
							// the order of SelectedItems.
							foreach (ILocalizable? item in SelectedItems)
							{
								localizedResult.AppendLine(item?.Localize() ?? "");
							}

							_clipboard.Value.SetText(localizedResult.ToString());
						}
					}

					break;
				default:
					ThrowInvalidSelectionMode();
					break;
			}
		}

		/// <summary>
		/// Reached only for SelectionMode values outside Single, Extended and Multiple.
		/// </summary>
		private void ThrowInvalidSelectionMode()
		{
			throw new ArgumentOutOfRangeException($"SelectionMode={SelectionMode}");
		}

		private void OnOrderByDescendingCommand()
		{
			SetSelectedColumnSortDirection(ListSortDirection.Descending);
		}

		private void OnOrderByAscendingCommand()
		{
			SetSelectedColumnSortDirection(ListSortDirection.Ascending);
		}

		private void ViewChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns columns generated from metadata, or an empty list when the source type has no
		/// metadata, no definitions or only one definition, in which case InitColumnInfos keeps the
		/// columns already in the GridView.
		/// </summary>
		private List<GridViewColumn> GetMetaColumns()
		{
			var result = new List<GridViewColumn>();
			// ItemsSource must be set here; callers reach this only through InitColumnInfos.
			IEnumerable meta = Guard.EnsureIsNotNull(ItemsSource);
			// The type inspected is the runtime type of the collection itself, not the type of its
			// elements.
			var itemType = meta.GetType();
			Type? dataSourceType = Utils.Utils.TryGetColumnType(itemType);
			if (dataSourceType == null)
			{
				Trace.TraceError($"The '{itemType.FullName}' not implements {Utils.Utils.ColumnsMetadataType.FullName}.");
				return result;
			}

			var definitions = Utils.Utils.ColumnDefinitions(dataSourceType);
			if (!definitions.Any())
			{
				Trace.TraceError($"The '{dataSourceType.FullName}' not contains column definitions. Add attributes from {nameof(NorveVia)}.{nameof(UI)}.{nameof(Core)}.{nameof(Visuals)}.{nameof(Controls)}.{nameof(ReportGrid)}.{nameof(Metadata)} namespace.");
				return result;
			}

			if (definitions.Length == 1)
			{
				Trace.TraceInformation($"The '{dataSourceType.FullName}' contains only 1 column definition. Columns auto generation skipped.");
				return result;
			}

			Trace.TraceMethodStart();
			foreach (Metadata.ColumnDefinition definition in definitions)
			{
				var gridColumn = new GridViewColumn { Header = definition.Header };
				// Without a template key the cell is a TextBlock bound to the definition's Name,
				// with whitespace runs collapsed by NewlinesRemover.
				if (string.IsNullOrEmpty(definition.CellTemplateKey))
				{
					var textBlock = new FrameworkElementFactory(typeof(TextBlock));
					textBlock.SetBinding(TextBlock.TextProperty, new Binding(definition.Name) { Converter = _newlineRemover });
					gridColumn.CellTemplate = new DataTemplate { VisualTree = textBlock };
				}
				else
				{
					// FindResource throws when the key cannot be found in any resource dictionary
					// reachable from this control.
					var cellTemplate = (DataTemplate)FindResource(definition.CellTemplateKey);
					gridColumn.CellTemplate = cellTemplate;
				}

				gridColumn.Width = definition.Width;
				// The id and default visibility are stored as attached properties so that
				// InitColumnInfos and the reset logic can read them back from any GridViewColumn.
				Column.SetId(gridColumn, definition.Id);
				Column.SetIsVisibleByDefault(gridColumn, definition.IsVisibleByDefault);
				result.Add(gridColumn);
				Trace.TraceDebug($"Column header={gridColumn.Header}, column id={Column.GetId(gridColumn)}, IsVisibleByDefault={Column.GetIsVisibleByDefault(gridColumn)}, column width={gridColumn.Width}");
			}

			Trace.TraceMethodFinish();
			return result;
		}

		// ReSharper disable once FunctionComplexityOverflow
		private void InitColumnInfos()
		{
			// Rebuilds Columns by pairing each header with a ColumnInfo, applying stored settings
			// and then replaying the stored order. It does nothing, apart from logging, when View
			// is not a GridView.
			if (!(View is GridView listView))
			{
				Trace.TraceError("InitColumnInfos View is not GridView");
				return;
			}

			bool needReorder = false;
			List<KeyValuePair<int, int>> displayIndexes = new List<KeyValuePair<int, int>>();
			// Throws when neither Tag nor Name is set or when no ancestor has a Name, so every
			// grid must be named and placed inside a named element.
			var viewName = MakeViewName();
			// The assignment also captures the current PersistentStorage, so the later save writes
			// to the same storage that supplied the settings.
			var columnStorage = new UserGridColumnPersistentStorage(_persistentStorage = PersistentStorage);
			var gridColumns = listView.Columns;
			// Detached while columns are cleared, added and moved so that none of those changes
			// rewrites DisplayIndex; it is attached again at the end.
			gridColumns.CollectionChanged -= Columns_CollectionChanged;
			var metaColumns = GetMetaColumns();
			if (metaColumns.Any())
			{
				// Generated columns replace every column declared on the GridView.
				gridColumns.Clear();
				gridColumns.AddRange(metaColumns);
			}

			foreach (GridViewColumnHeader header in Utils.Utils.GetGridViewColumnHeaders(this))
			{
				header.ApplyTemplate(); // Read the header content
			}

			int visibleCount = gridColumns.Count;
			Trace.TraceInformation($"GridColumns count: {visibleCount}");
			var newColumns = new List<ColumnInfo>(visibleCount);
			// Headers and gridColumns are both indexed by i: the id and default visibility come
			// from the header's column, while widths are written to gridColumns[i].
			List<GridViewColumnHeader> headers = Utils.Utils.GetGridViewColumnHeaders(this);
			for (int i = 0; i < visibleCount; i++)
			{
				GridViewColumnHeader viewHeader = headers[i];
				GridViewColumn viewColumn = viewHeader.Column;
				object? columnId = Column.GetId(viewColumn);
				bool isVisibleByDefault = Column.GetIsVisibleByDefault(viewColumn);
				GridViewColumn? column = gridColumns[i];
				// Every column needs Column.Id, because stored settings are keyed by its string
				// form and filtering, sorting and width sync all look columns up by it.
				if (columnId == null)
					throw new InvalidOperationException($"{viewName} ({GetType().Name}) has column without {nameof(Column)}.{nameof(Column.Id)} property.");

				// All headers share one FilterContextMenu; the handler is removed before it is
				// added so repeated InitColumnInfos calls do not stack handlers.
				viewHeader.ContextMenu = FilterContextMenu;
				viewHeader.MouseRightButtonUp -= Header_MouseRightButtonUp;
				viewHeader.MouseRightButtonUp += Header_MouseRightButtonUp;

				UserGridColumnSettings? settings = columnStorage.TryGetColumnSettings(viewName, columnId.ToString()!);
				// Without stored settings, only default-hidden columns change: width 0 plus a
				// collapsed header; the declared width is otherwise kept.
				if (settings == null)
				{
					if (!isVisibleByDefault)
					{
						column.Width = 0;
						viewHeader.Visibility = Visibility.Collapsed;
					}
				}
				else
				{
					if (settings.IsVisible)
					{
						// A stored width of 0 or less keeps the declared width; for example, a
						// stored 0 with a declared 120 leaves 120.
						column.Width = settings.Width > 0 ? settings.Width : column.Width;
					}
					else
					{
						column.Width = 0;
						viewHeader.Visibility = Visibility.Collapsed;
					}

					// One column whose stored position differs from its current index is enough to
					// start the reorder pass below.
					if (i != settings.DisplayIndex)
					{
						needReorder = true;
					}

					// Only columns with stored settings take part in the reorder; the others move
					// only as a side effect of those moves.
					displayIndexes.Add(new KeyValuePair<int, int>(i, settings.DisplayIndex));
				}

				// Stored values win; otherwise the ColumnInfo takes the current width, default
				// visibility and position i.
				ColumnInfo columnInfo = new ColumnInfo(this, i, columnId, viewColumn.Header, settings?.Width ?? column.Width, settings?.IsVisible ?? isVisibleByDefault, settings?.DisplayIndex ?? i, viewHeader, false);
				columnInfo.PropertyChanged += OnColumnInfoPropertyChanged;
				((INotifyPropertyChanged)viewColumn).PropertyChanged -= OnGridViewColumnPropertyChanged;
				((INotifyPropertyChanged)viewColumn).PropertyChanged += OnGridViewColumnPropertyChanged;
				// The header binds against its ColumnInfo, so header templates read header text,
				// filter state and sort direction from it.
				viewHeader.DataContext = columnInfo;
				newColumns.Add(columnInfo);
			}

			Columns = new ObservableCollection<ColumnInfo>(newColumns);
			Trace.TraceInformation($"Total columns count: {Columns.Count}. Visible columns count: {Columns.Count(c => c.IsVisible)}.");
			if (needReorder)
			{
				// A snapshot of the order before any move, so pair.Key still identifies the
				// original column after earlier moves have shifted positions.
				var viewArray = new GridViewColumn[gridColumns.Count];
				gridColumns.CopyTo(viewArray, 0);
				// Replays the saved display order. Entries are sorted by their saved index.
				// Whenever two consecutive saved indexes are more than one apart, diff grows by
				// the number of skipped indexes, and every later target is shifted down by diff.
				// Example: saved indexes 0, 1, 4 skip 2 indexes at the last entry, so its target
				// becomes 4 - 2 = 2. A
				// move is skipped when the column is already in place or the target falls outside
				// the collection.
				var displayIndexArray = displayIndexes.OrderBy(x => x.Value).ToArray();
				// The iterator starts at the smallest saved index, so a gap before the first entry
				// is never counted in diff.
				int iterator = displayIndexArray[0].Value;
				int diff = 0;
				foreach (KeyValuePair<int, int> pair in displayIndexArray)
				{
					if (pair.Value - iterator > 1)
						diff += pair.Value - iterator - 1;

					iterator = pair.Value;
					int index = gridColumns.IndexOf(viewArray[pair.Key]);
					// The current index is looked up live because earlier moves change positions;
					// for example, saved targets 1 and 0 for columns 0 and 1 first move column 1
					// to 0, then find column 0 at index 1, where it already belongs.
					if (index != pair.Value && pair.Value - diff < gridColumns.Count)
						gridColumns.Move(index, pair.Value - diff);
				}
			}

			// Attached only after the reorder, so from here on only later moves, such as header
			// drags, update DisplayIndex.
			gridColumns.CollectionChanged += Columns_CollectionChanged;
		}

		private bool IsColumnInfosChanged()
		{
			// Reports a change when any column's visibility differs from its default, its width is
			// anything but NaN (auto), or its GridView position differs from its place in Columns.
			if (!(View is GridView listView))
				return false;

			GridViewColumnCollection gridColumns = listView.Columns;
			int i = 0;
			foreach (ColumnInfo columnInfo in Columns)
			{
				GridViewColumnHeader viewGridHeader = columnInfo.Visual;
				GridViewColumn viewColumn = viewGridHeader.Column;
				bool isVisibleByDefault = Column.GetIsVisibleByDefault(viewColumn);
				if (isVisibleByDefault != columnInfo.IsVisible)
					return true;

				// Any numeric width counts as a change, even one equal to the declared width;
				// ResetColumnInfos sets widths back to NaN.
				if (!double.IsNaN(columnInfo.Width))
					return true;

				int index = gridColumns.IndexOf(viewColumn);
				if (index != i)
					return true;

				i++;
			}

			return false;
		}

		private void ResetColumnInfos()
		{
			Trace.TraceInformation("ResetColumnInfos begin");
			// Resets in three passes: show all columns, restore the original order, then apply
			// auto width and default visibility.
			if (!(View is GridView listView))
			{
				Trace.TraceError("ResetColumnInfos View is not GridView");
				return;
			}

			GridViewColumnCollection gridColumns = listView.Columns;
			int i = 0;

			// Making every column visible first lets OnColumnInfoPropertyChanged show each header
			// and give it a width before the columns are moved.
			foreach (ColumnInfo columnInfo in Columns)
				columnInfo.IsVisible = true;

			// Columns keeps the order in which InitColumnInfos created the entries, so moving each
			// column to its entry index restores that order.
			foreach (ColumnInfo columnInfo in Columns)
			{
				GridViewColumnHeader viewGridHeader = columnInfo.Visual;
				GridViewColumn viewColumn = viewGridHeader.Column;
				int index = gridColumns.IndexOf(viewColumn);
				if (index != i)
					gridColumns.Move(index, i);

				i++;
			}

			foreach (ColumnInfo columnInfo in Columns)
			{
				GridViewColumnHeader viewGridHeader = columnInfo.Visual;
				GridViewColumn viewColumn = viewGridHeader.Column;
				bool isVisibleByDefault = Column.GetIsVisibleByDefault(viewColumn);
				// NaN means auto width; setting IsVisible afterwards hides default-hidden columns
				// again through OnColumnInfoPropertyChanged (width 0, collapsed header).
				columnInfo.Width = double.NaN;
				columnInfo.IsVisible = isVisibleByDefault;
			}

			Trace.TraceInformation("ResetColumnInfos end");
		}

		private void Header_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Opens the shared filter menu at the right-clicked header and points the column
			// commands at that header's column.
			if (!(View is GridView))
				return;

			var header = (GridViewColumnHeader)sender;
			GridViewColumn column = header.Column;
			object? columnId = Column.GetId(column);
			var menu = FilterContextMenu;
			if (menu == null)
				return;

			// The restore command is requeried here because the SelectedColumnId setter does not
			// raise it.
			_restoreDefaultColumnsCommand.RaiseCanExecuteChanged();
			e.Handled = true;
			// A menu that is still open from another header is closed first, so it reopens at the
			// new placement target.
			if (menu.IsOpen)
				menu.IsOpen = false;

			// Menu items bind to this grid's commands; setting SelectedColumnId then requeries
			// their CanExecute for the clicked column.
			menu.DataContext = this;
			SelectedColumnId = columnId;
			menu.PlacementTarget = header;
			menu.IsOpen = true;
		}

		private void Columns_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			// Only moves, such as dragging a header, update DisplayIndex; each ColumnInfo is found
			// among the headers by matching header text ignoring case, not by id.
			if (e.Action == NotifyCollectionChangedAction.Move)
			{
				if (View is GridView listView)
				{
					List<GridViewColumnHeader> headers = Utils.Utils.GetGridViewColumnHeaders(this);
					foreach (ColumnInfo columnInfo in Columns)
					{
						int i = headers.IndexOf(h => string.Equals(h.Content as string, columnInfo.Header as string, StringComparison.InvariantCultureIgnoreCase));
						columnInfo.DisplayIndex = i;
					}
				}
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Trace.TraceInformation("OnLoaded begin " + GetHashCode());
			// Remove-then-add keeps exactly one click handler when the grid is loaded again after
			// an unload.
			RemoveHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(this.GridViewColumnHeaderClickedHandler));
			AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(this.GridViewColumnHeaderClickedHandler));
			DependencyPropertyDescriptor.FromProperty(ViewProperty, typeof(ListView)).RemoveValueChanged(this, ViewChanged);
			DependencyPropertyDescriptor.FromProperty(ViewProperty, typeof(ListView)).AddValueChanged(this, ViewChanged);
			// Columns is rebuilt on every load, because OnUnloaded sets it to null.
			InitColumnInfos();
			Trace.TraceInformation("OnLoaded end " + GetHashCode());
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			Trace.TraceInformation("OnUnloadedEvent begin " + GetHashCode());
			// Settings are saved before Columns is cleared, since SavePreference reads them from
			// Columns.
			SavePreference();
			Columns = null;
			RemoveHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(this.GridViewColumnHeaderClickedHandler));
			DependencyPropertyDescriptor.FromProperty(ViewProperty, typeof(ListView)).RemoveValueChanged(this, ViewChanged);
			Trace.TraceInformation("OnUnloadedEvent end " + GetHashCode());
		}

		private void SavePreference()
		{
			if (Columns == null)
			{
				Trace.TraceError($"SavePreference Columns is null {GetHashCode()}");
				return;
			}

			Trace.TraceMethodStart();
			var columnStorage = new UserGridColumnPersistentStorage(_persistentStorage);
			foreach (ColumnInfo columnInfo in Columns)
			{
				// The width is cast to int, which drops the fraction; for example, 120.7 is stored
				// as 120.
				var columnSettings = new UserGridColumnSettings { Width = (int)columnInfo.Width, DisplayIndex = columnInfo.DisplayIndex, IsVisible = columnInfo.IsVisible };
				string columnName = columnInfo.Id.ToString()!;
                Trace.TraceDebug($"(ViewName: {_viewName}; ColumnName: {columnName}): DispayIndex-{columnSettings.DisplayIndex}, Width-{columnSettings.Width}, IsVisible-{columnSettings.IsVisible}.");
				columnStorage.SetColumnSettings(_viewName, columnName, columnSettings);
				// Both handlers are detached here, so ColumnInfo and GridViewColumn stop syncing
				// until InitColumnInfos attaches them again.
				INotifyPropertyChanged? gridColumn = columnInfo.Visual.Column;
				if (gridColumn != null)
					gridColumn.PropertyChanged -= OnGridViewColumnPropertyChanged;

				columnInfo.PropertyChanged -= OnColumnInfoPropertyChanged;
			}

			Trace.TraceMethodFinish();
		}

		private void OnGridViewColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// On an ActualWidth change of a visible column, the width is raised to at least 25 in
			// both the ColumnInfo and the column; for example, a drag to 10 becomes 25, and a NaN
			// (auto) width stays NaN, because Math.Max returns NaN.
			if (e.PropertyName == nameof(GridViewColumn.ActualWidth) && sender is GridViewColumn column)
			{
				object? columnId = Column.GetId(column);
				// Ids are compared with == on object, which is reference equality, so this relies
				// on the same id instance being stored in the column and in the ColumnInfo.
				ColumnInfo? columnInfo = Columns.FirstOrDefault(x => x.Id == columnId);
				if (columnInfo?.IsVisible ?? false)
				{
					double newWidth = Math.Max(ColumnMinWidth, column.Width);
					columnInfo.Width = newWidth;
					column.Width = newWidth;
				}
			}
		}

		private void OnColumnInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ColumnInfo.IsVisible) && sender is ColumnInfo columnInfo)
			{
				columnInfo.Visual.Visibility = columnInfo.IsVisible ? Visibility.Visible : Visibility.Collapsed;
				// A visible column gets its stored width when above 0, otherwise NaN (auto); a
				// hidden column gets 0. For example, IsVisible true with Width 0 yields auto
				// width.
				columnInfo.Visual.Column.Width = columnInfo.IsVisible ? columnInfo.Width > 0 ? columnInfo.Width : double.NaN : 0;
			}
		}

		#endregion

		#region Default style

		/// <summary> Prepares the specified element to display the specified item. </summary>
		/// <param name="element">Element used to display the specified item.</param>
		/// <param name="item">Specified item.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);
			if (element is VirtualListViewItem virtualListViewItem)
			{
				// The first container's template becomes the default for all non-group rows.
				if (_defaultTemplate == null)
					_defaultTemplate = virtualListViewItem.Template;

				// A group row gets GroupTemplate when one is set; with none set, its container
				// keeps whatever template it already has.
				if (item is IVirtualGroup)
				{
					ControlTemplate? groupTemplate = GroupTemplate;
					if (groupTemplate != null && virtualListViewItem.Template != groupTemplate)
						virtualListViewItem.Template = groupTemplate;
				}
				else if (virtualListViewItem.Template != _defaultTemplate)
				{
					// A container that last showed a group row is given the default template back.
					virtualListViewItem.Template = _defaultTemplate;
				}
			}
		}

		// ReSharper disable InconsistentNaming. This code uses IntelliSense of attached properties, equals Brush.

		/// <summary> Gets or sets a string that defines the pattern to apply to highlight the search result cells. </summary>
		public string HighlightPattern
		{
			get
			{
				return (string)GetValue(HighlightPatternProperty);
			}

			set
			{
				SetValue(HighlightPatternProperty, value);
			}
		}

		/// <summary> Gets or sets a value of <see cref="Brush"/> defines which cell background of the search result to provide the different look. </summary>
		public Brush HighlightPatternBrush
		{
			get
			{
				return (Brush)GetValue(HighlightPatternBrushProperty);
			}

			set
			{
				SetValue(HighlightPatternBrushProperty, value);
			}
		}

		/// <summary> It gets or sets a value that indicates whether the search is case-sensitive. </summary>
		public bool IsHighlightPatternCaseSensitive
		{
			get
			{
				return (bool)GetValue(IsHighlightPatternCaseSensitiveProperty);
			}

			set
			{
				SetValue(IsHighlightPatternCaseSensitiveProperty, value);
			}
		}

		/// <summary> Gets or sets a custom group <see cref="GroupTemplate"/> for grouping rows . </summary>
		public ControlTemplate? GroupTemplate
		{
			get
			{
				return (ControlTemplate)GetValue(GroupTemplateProperty);
			}

			set
			{
				SetValue(GroupTemplateProperty, value);
			}
		}

		/// <summary> Gets or sets a value of <see cref="ObservableCollection"/> of <see cref="ColumnInfo"/>. </summary>
		public ObservableCollection<ColumnInfo>? Columns
		{
			get { return GetValue(ColumnsProperty) as ObservableCollection<ColumnInfo>; }
			set { SetValue(ColumnsProperty, value); }
		}

		/// <summary> Gets or sets the <see cref="ContextMenu"/>. </summary>
		public ContextMenu? FilterContextMenu
		{
			get { return GetValue(FilterContextMenuProperty) as ContextMenu; }
			set { SetValue(FilterContextMenuProperty, value); }
		}

		/// <summary> Gets or sets the <see cref="ContextMenu"/>. </summary>
		public ContextMenu? ItemContextMenu
		{
			get { return GetValue(ItemContextMenuProperty) as ContextMenu; }
			set { SetValue(ItemContextMenuProperty, value); }
		}

		/// <summary> Gets or sets the selected column id. </summary>
		public object SelectedColumnId
		{
			get { return GetValue(SelectedColumnIdProperty); }

			set
			{
				DependencyProperty property = SelectedColumnIdProperty;
				SetValue(property, value);
				// Every column command except restore defaults is requeried; that one is requeried
				// on header right-click.
				_addFilterCommand.RaiseCanExecuteChanged();
				_removeFilterCommand.RaiseCanExecuteChanged();
				_removeAllFilterCommand.RaiseCanExecuteChanged();
				_orderByAscendingCommand.RaiseCanExecuteChanged();
				_orderByDescendingCommand.RaiseCanExecuteChanged();
				_copyToClipboardCommand.RaiseCanExecuteChanged();
			}
		}

		#endregion

		#region Filter DelegateCommand

		private bool CanFilterBy()
		{
			return CanChangeFilterBy(false);
		}

		private bool CanRemoveFilterBy()
		{
			return CanChangeFilterBy(true);
		}

		// ReSharper disable once CyclomaticComplexity
		private bool CanChangeFilterBy(bool currentIsFilteredState)
		{
			// Adding a filter needs a non-group selected item and a selected column that is not
			// yet filtered; removing needs only a selected column that is filtered, because true
			// in the second clause satisfies the first.
			object? id = SelectedColumnId;
			object? selectedItem = SelectedItem;
			return ((selectedItem != null && !(selectedItem is IVirtualGroup)) || currentIsFilteredState) && id != null && Columns?.Any(c => c.Id == id && c.IsFiltered == currentIsFilteredState) == true;
		}

		private void OnFilterByCommand()
		{
			if (ItemsSource is ISourceFiltering listViewSourceFiltering)
			{
				object? selectedColumnId = SelectedColumnId;
				// The column is marked as filtered even when no item is selected, in which case no
				// filter is passed to the source.
				ColumnInfo? columnInfo = Columns.FirstOrDefault(c => c.Id == selectedColumnId);
				if (columnInfo != null)
					columnInfo.IsFiltered = true;

				if (SelectedItem != null)
				{
					// The filter passes the column id together with the whole selected row, not a
					// cell value.
					listViewSourceFiltering.AddFilter(selectedColumnId!, SelectedItem);
				}
			}
		}

		private void OnRemoveByFilterCommand()
		{
			if (ItemsSource is ISourceFiltering listViewSourceFiltering)
			{
				object? selectedColumnId = SelectedColumnId;
				ColumnInfo? columnInfo = Columns.FirstOrDefault(c => c.Id == selectedColumnId);
				if (columnInfo != null)
					columnInfo.IsFiltered = false;

				// The source removes the filter by column id alone.
				listViewSourceFiltering.RemoveFilter(SelectedColumnId!);
			}
		}

		private void OnRemoveAllFilter()
		{
			if (ItemsSource is ISourceFiltering listViewSourceFiltering)
			{
				// All filter flags are cleared before the source is asked to drop its filters.
				foreach (ColumnInfo columnInfo in Columns)
					columnInfo.IsFiltered = false;

				listViewSourceFiltering.RemoveAllFiltersCommand();
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Event handler of the columns header clicking.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The event arguments.
		/// </param>
		private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
		{
			var headerClicked = e.OriginalSource as GridViewColumnHeader;
			// Sorting by header click works only when the items source implements IVirtualSource;
			// otherwise the click is ignored.
			if (sender is not ReportGrid reportGrid || reportGrid.ItemsSource is not IVirtualSource virtualSource)
				return;

			// The Padding header is the filler area to the right of the last column and has no
			// column id to sort by.
			if (headerClicked != null && headerClicked.Role != GridViewColumnHeaderRole.Padding)
			{
				object columnId = Column.GetId(headerClicked.Column);
				ColumnInfo? columnInfo = Columns.FirstOrDefault(c => c.Id == columnId);

				// The direction toggles: Ascending becomes Descending, while Descending or no sort
				// yet becomes Ascending.
				var newSortDirection = columnInfo?.SortDirection == ListSortDirection.Ascending
					? ListSortDirection.Descending
					: ListSortDirection.Ascending;

				if (columnInfo != null)
					SetColumnSortDirection(columnInfo, reportGrid, virtualSource, newSortDirection);
			}
		}

		private void SetSelectedColumnSortDirection(ListSortDirection descending)
		{
			// Used by the menu sort commands, so it acts on the column last right-clicked, not the
			// one last clicked.
			object? selectedColumnId = SelectedColumnId;
			ColumnInfo? columnInfo = Columns.FirstOrDefault(c => c.Id == selectedColumnId);
			if (columnInfo != null)
				SetColumnSortDirection(columnInfo, this, ItemsSource as IVirtualSource, descending);
		}

		private static void SetColumnSortDirection(ColumnInfo? columnInfo, ReportGrid? listView, IVirtualSource? source, ListSortDirection newDirection)
		{
			if (columnInfo != null && listView != null && source != null)
			{
				// A column without an id cannot be sorted; its id serves as the sort key passed to
				// the source.
				if (columnInfo.Id is not { } bindingPath)
				{
					return;
				}

				// Selection is cleared before sorting, in multi-select modes too, so no selection
				// refers to rows that the sort moves.
				listView.SelectedIndex = -1;
				if (listView.SelectionMode != SelectionMode.Single)
					listView.SelectedItems.Clear();

				// SortDirection changes only when the source reports success; on failure the
				// selection stays cleared anyway.
				if (!source.OrderBy(bindingPath, newDirection))
					return;

				columnInfo.SortDirection = newDirection;
			}
		}

		/// <summary>
		/// Create or identify the element used to display the given item.
		/// </summary>
		/// <returns>
		/// The element that is used to display the given item.
		/// </returns>
		protected override DependencyObject GetContainerForItemOverride()
		{
			// Every row container is a VirtualListViewItem holding this grid, which
			// PrepareContainerForItemOverride relies on to swap templates.
			return new VirtualListViewItem(this);
		}

		/// <summary>
		/// Process the <see cref="E:System.Windows.UIElement.KeyDown" /> event.
		/// </summary>
		/// <param name="e"><see cref="T:System.Windows.RoutedEventArgs" />.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Right:
					// Right expands a collapsed group row and consumes the key; in any other case
					// the key goes on to base handling.
					if (SelectedItem is IVirtualGroup virtualGroup)
					{
						if (!virtualGroup.IsExpanded)
						{
							virtualGroup.IsExpanded = true;
							e.Handled = true;
							return;
						}
					}

					break;
				case Key.Left:
					// Left collapses an expanded group row and consumes the key; otherwise base
					// handling runs.
					if (SelectedItem is IVirtualGroup virtualGroup1)
					{
						if (virtualGroup1.IsExpanded)
						{
							virtualGroup1.IsExpanded = false;
							e.Handled = true;
							return;
						}
					}

					break;
				case Key.C:
					// Ctrl+C copies the selected items.
					if (CanCopyToClipboard() && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
					{
						// The key is not marked handled, so base.OnKeyDown still runs after the
						// copy.
						OnCopyToClipboardCommand();
					}

					break;
			}

			base.OnKeyDown(e);
		}

		#endregion

		#region Helpers

		private string MakeViewName()
		{
			// Tag takes precedence over Name as the grid's own part of the key.
			string name = Tag?.ToString() ?? Name;
			if (string.IsNullOrWhiteSpace(name))
				throw new InvalidOperationException($"Property tag && name of {GetType().Name} can't be empty.");

			var parentsName = new StringBuilder();
			// Named ancestors are appended innermost first; for example, grid "Orders" inside
			// "Panel" inside "Main" yields "Panel\Main\Orders".
			for (FrameworkElement? parent = Utils.Utils.FindParentOfType<FrameworkElement>(this); parent != null; parent = Utils.Utils.FindParentOfType<FrameworkElement>(parent))
			{
				if (!string.IsNullOrWhiteSpace(parent.Name))
					parentsName.Append(parent.Name).Append('\\');
			}

			if (parentsName.Length == 0)
				throw new InvalidOperationException($"At last on of parent of {name} ({GetType().Name}) must has non empty 'Name' property.");

			parentsName.Append(name);
			// The key is also stored in _viewName for SavePreference.
			return _viewName = parentsName.ToString();
		}

		#endregion

		private class NewlinesRemover : IValueConverter
		{
			/// <summary>
			/// A single tab or any run of whitespace becomes one space; for example, a line break
			/// followed by two spaces between words becomes a single space.
			/// </summary>
			private static readonly Regex _regex = new Regex("\t|\\s+", RegexOptions.Compiled);

			public object Convert(object value, Type? targetType, object? parameter, CultureInfo? culture)
			{
				if (value is string str)
				{
					return _regex.Replace(str, " ");
				}

				return value;
			}

			public object? ConvertBack(object value, Type? targetType, object? parameter, CultureInfo? culture)
			{
				// Only one-way display is supported; values are never converted back.
				throw new NotSupportedException();
			}
		}
	}
}
