using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    /// <summary> Collection of items with a check box: tells which items are checked and when that set changes </summary>
    /// <typeparam name="TItem"> Item type </typeparam>
    public class CheckableItemsCollection<TItem>: ItemsCollection<TItem>
        where TItem: INotifyPropertyChanged, ICheckableItem
    {
        public CheckableItemsCollection()
        {
        }

        public CheckableItemsCollection(IEnumerable<TItem> items)
            : base(items)
        {
        }

        /// <summary> Raised after an item is checked or unchecked, or the items change </summary>
        public event EventHandler CheckedStateChanged;

        public IEnumerable<TItem> CheckedItems => this.Items.Where(item => item.IsChecked);

        public bool HasCheckedItems => this.Items.Any(item => item.IsChecked);

        public bool IsSingleItemSelected => this.CheckedItems.Count() == 1;

        /// <summary> True when all items are checked, null when only some are, false when none or empty </summary>
        public bool? AllItemsChecked
        {
            get
            {
                if (!this.HasCheckedItems)
                {
                    return false;
                }

                return this.Items.All(item => item.IsChecked) ? true : null;
            }
            set
            {
                // One notification for the whole change instead of one per item.
                var isChecked = value ?? false;
                this.ActionWithSuppressItemPropertyChangedEvent(item => item.IsChecked = isChecked);
                this.RaiseCheckedStateChanged();
            }
        }

        /// <summary> Called when the checked items change </summary>
        protected virtual void OnCheckedStateChanged()
        {
        }

        protected override void OnItemPropertyChanged(TItem item, PropertyChangedEventArgs e)
        {
            base.OnItemPropertyChanged(item, e);
            if (e.PropertyName == nameof(ICheckableItem.IsChecked))
            {
                this.RaiseCheckedStateChanged();
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            this.RaiseCheckedStateChanged();
        }

        private void RaiseCheckedStateChanged()
        {
            this.RaisePropertyChanged(nameof(this.AllItemsChecked));
            this.RaisePropertyChanged(nameof(this.HasCheckedItems));
            this.RaisePropertyChanged(nameof(this.IsSingleItemSelected));
            this.OnCheckedStateChanged();
            this.CheckedStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
