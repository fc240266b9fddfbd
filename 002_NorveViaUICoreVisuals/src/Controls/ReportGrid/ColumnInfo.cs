using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid
{
    /// <summary>
    /// State of one report grid column: its id, header, width, visibility and display position,
    /// with the header element it is bound to, plus the filter and sort marks shown on the header.
    /// </summary>
    public sealed class ColumnInfo : INotifyPropertyChanged
    {
        private double _width;
        private bool _isVisible;
        private int _displayIndex;
        private bool _isFiltered;
        private ListSortDirection? _sortDirection;

        public ColumnInfo(ListView owner, int index, object id, object header, double width, bool isVisible, int displayIndex, GridViewColumnHeader visual, bool isFiltered)
        {
            Owner = owner;
            Index = index;
            Id = id;
            Header = header;
            _width = width;
            _isVisible = isVisible;
            _displayIndex = displayIndex;
            Visual = visual;
            _isFiltered = isFiltered;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ListView Owner { get; }

        public int Index { get; }

        public object Id { get; }

        public object Header { get; }

        public GridViewColumnHeader Visual { get; }

        public double Width
        {
            get => _width;
            set => Set(ref _width, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        public int DisplayIndex
        {
            get => _displayIndex;
            set => Set(ref _displayIndex, value);
        }

        /// <summary>
        /// The position of this column's cell in a row, which follows the displayed column order.
        /// </summary>
        public int CellIndex => DisplayIndex;

        public bool IsFiltered
        {
            get => _isFiltered;
            set => Set(ref _isFiltered, value);
        }

        public ListSortDirection? SortDirection
        {
            get => _sortDirection;
            set => Set(ref _sortDirection, value);
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
