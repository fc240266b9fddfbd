/*
 * Keeps track of one checked item as SelectedItem. Insert, remove, replace, clear and an item's
 * own IsChecked notification all route into the SelectedItem setter. The setter unchecks every
 * other checked item, checks the new one, and raises SelectedItem, IsItemSelected and
 * SelectedItemChanged. Subclasses react through OnSelectedItemChanged before external subscribers
 * are notified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    /// <summary> Коллекция элементов, один или ноль из которых выделены </summary>
    /// <typeparam name="TItem"> Тип элемента </typeparam>
    public class SelectableItemItemsCollection<TItem>: ItemsCollection<TItem>
        where TItem: INotifyPropertyChanged, ICheckableItem
    {
        #region Constructors And Destructor

        public SelectableItemItemsCollection()
        {
        }

        /// <summary>
        /// ObservableCollection copies constructor items without calling InsertItem, so checked
        /// items passed here don't set SelectedItem until a later change.
        /// </summary>
        public SelectableItemItemsCollection(List<TItem> items)
            : base(items)
        {
        }

        public SelectableItemItemsCollection(IEnumerable<TItem> items)
            : base(items)
        {
        }

        #endregion

        #region Events

        /// <summary> Происходит после изменения выбранного элемента </summary>
        public event EventHandler SelectedItemChanged;

        #endregion

        #region Properties Declaration

        public bool IsItemSelected => this.SelectedItem != null;

        /// <summary> Выделенный элемент </summary>
        public TItem SelectedItem
        {
            get => this._selectedItem;
            // Unchecking the other items raises their IsChecked notifications, which re-enter
            // OnItemPropertyChanged. Because they are unchecked and not selected, those calls
            // change nothing. Checking the new item can also call this setter again with the same
            // item, if the item notifies.
            private set
            {
                // Assigned first so that the filter below and any re-entrant calls already see the
                // new selection.
                this._selectedItem = value;

                // снимаем выделенное со всех кроме selectedItem
                this.Items.Where(item => item.IsChecked && !item.Equals(this._selectedItem))
                         .ForEach(i => i.IsChecked = false);

                if (this._selectedItem != null)
                {
                    this._selectedItem.IsChecked = true;
                }

                this.RaisePropertyChanged(nameof(this.SelectedItem));
                this.RaisePropertyChanged(nameof(this.IsItemSelected));

                this.RaiseSelectedItemChanged();
            }
        }

        #endregion

        #region Protected And Private Methods

        #region ObservableCollection Overriden Methods

        protected override void InsertItem(int index, TItem item)
        {
            // The base call subscribes the item first. A checked newcomer then takes over the
            // selection and the previous selection is unchecked.
            base.InsertItem(index, item);
            if (item.IsChecked)
            {
                this.SelectedItem = item;
            }
        }

        protected override void RemoveItem(int index)
        {
            // Read before removal because the index no longer refers to this item afterwards;
            // removing a checked item clears the selection.
            var item = this.Items[index];
            base.RemoveItem(index);
            if (item.IsChecked)
            {
                this.SelectedItem = default(TItem);
            }
        }

        protected override void SetItem(int index, TItem item)
        {
            // For example, replacing the selected item A with an unchecked B clears the selection,
            // while replacing an unselected C with an unchecked D leaves it alone.
            var oldItem = this.Items[index];
            base.SetItem(index, item);
            if (item.IsChecked)
            {
                this.SelectedItem = item;
            }
            else if (this.SelectedItem?.Equals(oldItem) ?? false)
            {
                this.SelectedItem = default(TItem);
            }
        }

        protected override void ClearItems()
        {
            // The selection is reset after the items are gone, so the setter finds nothing to
            // uncheck.
            base.ClearItems();
            this.SelectedItem = default(TItem);
        }

        #endregion

        #region Public Methods

        /// <summary> Вызывается при изменении выбранного элемента </summary>
        protected virtual void OnSelectedItemChanged()
        {
        }

        /// <summary>
        /// Reacts only to IsChecked: checking an item selects it, and unchecking the selected item
        /// clears the selection. Unchecking any other item is ignored. Runs only while the base
        /// collection isn't suppressing item notifications.
        /// </summary>
        protected override void OnItemPropertyChanged(TItem item, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(item.IsChecked))
            {
                if (item.IsChecked)
                {
                    this.SelectedItem = item;
                }
                else if (this.SelectedItem?.Equals(item) ?? false)
                {
                    this.SelectedItem = default(TItem);
                }
            }
        }

        #endregion

        /// <summary> Вызывает события после изменения значения свойства <see cref="SelectedItem" /> </summary>
        private void RaiseSelectedItemChanged()
        {
            // The virtual hook runs before the public event, so subclasses see the change first.
            this.OnSelectedItemChanged();
            this.SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Private fields

        // ReSharper disable IdentifierTypo
        // ReSharper disable InconsistentNaming
        private TItem _selectedItem;

        // ReSharper restore InconsistentNaming
        // ReSharper restore IdentifierTypo

        #endregion
    }
}
