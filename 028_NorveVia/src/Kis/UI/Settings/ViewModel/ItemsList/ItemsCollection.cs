using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    /// <summary> Обертка над <see cref="ObservableCollection{TItem}"/> </summary>
    /// <typeparam name="TItem"> Тип </typeparam>
    public class ItemsCollection<TItem>: ObservableCollection<TItem>
        where TItem: INotifyPropertyChanged
    {
        #region Constructors And Destructor

        /// <summary>
        /// Nothing to subscribe yet; items added later go through InsertItem, which hooks them.
        /// </summary>
        public ItemsCollection()
        {
        }

        /// <summary>
        /// The base constructor copies the list without calling InsertItem, so its items must be
        /// hooked here.
        /// </summary>
        public ItemsCollection(List<TItem> items)
            : base(items)
        {
            this.SubscribeItems();
        }

        /// <summary>
        /// As with the list overload, copied items skip InsertItem and are subscribed explicitly.
        /// </summary>
        public ItemsCollection(IEnumerable<TItem> items)
            : base(items)
        {
            this.SubscribeItems();
        }

        #endregion

        #region Events

        /// <summary> Свойство элемента изменилось </summary>
        public event ItemPropertyChangedEventHandler<TItem> ItemPropertyChanged;

        #endregion

        #region PublicProperties

        /// <summary>
        /// ObservableCollection raises only Count and Item[], so every add, remove and clear raises
        /// IsEmpty by hand.
        /// </summary>
        public bool IsEmpty => !Items.Any();

        #endregion

        #region PublicMethods

        /// <summary> Выполняет действие над всеми подписанными элементами с отключением события <see cref="ItemPropertyChanged"/> для значений в action </summary>
        /// <param name="action"> Действие </param>
        /// <exception cref="ArgumentNullException"> <see cref="ArgumentNullException"/> </exception>
        public void ActionWithSuppressItemPropertyChangedEvent(Action<TItem> action)
        {
            // The suppression scope is counted, so this may run inside another suppressed scope.
            Guard.ArgumentIsNotNull(action);

            using (this.SupressItemPropertyChangedEvent())
            {
                this.Items.ForEach(action);
            }
        }

        /// <summary>
        /// Adds straight to Items, so no CollectionChanged or IsEmpty notification is raised.
        /// SubscribeItems then hooks every item in the list.
        /// </summary>
        protected void InitializeCollection(IEnumerable<TItem> items)
        {
            Guard.ArgumentIsNotNull(items);

            this.UnsubscribeItems();
            foreach (var item in items)
            {
                this.Items.Add(item);
            }

            this.SubscribeItems();
        }

        #endregion

        #region Protected And Private Methods

        #region ObservableCollection Overriden Methods

        protected override void InsertItem(int index, TItem item)
        {
            Guard.ArgumentIsNotNull(item, "Item can't be null");

            // Item is non-null by the guard above; the handler is attached before the base raises
            // CollectionChanged.
            item.PropertyChanged += this.OnItemPropertyChangedCore;

            base.InsertItem(index, item);
            this.RaisePropertyChanged(nameof(this.IsEmpty));
        }

        protected override void RemoveItem(int index)
        {
            // Unhook while the index still points at the outgoing item.
            this.Items[index].PropertyChanged -= this.OnItemPropertyChangedCore;

            base.RemoveItem(index);
            this.RaisePropertyChanged(nameof(this.IsEmpty));
        }

        protected override void SetItem(int index, TItem item)
        {
            var oldItem = this.Items[index];
            // Replacing an item with the same instance keeps its single subscription untouched.
            if (!ReferenceEquals(oldItem, item))
            {
                oldItem.PropertyChanged -= this.OnItemPropertyChangedCore;
                item.PropertyChanged += this.OnItemPropertyChangedCore;
            }

            base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            // Must run before the base empties the list, or the old items keep the handler.
            this.UnsubscribeItems();

            base.ClearItems();
            this.RaisePropertyChanged(nameof(this.IsEmpty));
        }

        #endregion

        /// <summary> Метод, вызываемый при изменении свойства элемента </summary>
        /// <param name="item"> <see cref="TItem"/> </param>
        /// <param name="e"> <see cref="PropertyChangedEventArgs"/> </param>
        protected virtual void OnItemPropertyChanged(TItem item, PropertyChangedEventArgs e)
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Goes through OnPropertyChanged so PropertyChanged subscribers of the collection
            // receive it; a null name is rejected.
            this.OnPropertyChanged(new PropertyChangedEventArgs(Guard.EnsureArgumentIsNotNull(propertyName)));
        }

        private void SubscribeItems()
        {
            this.Items.ForEach(item => item.PropertyChanged += this.OnItemPropertyChangedCore);
        }

        private void UnsubscribeItems()
        {
            this.Items.ForEach(item => item.PropertyChanged -= this.OnItemPropertyChangedCore);
        }

        /// <summary> Обработчик события <see cref="INotifyPropertyChanged.PropertyChanged"/> </summary>
        /// <param name="item"> Элемент </param>
        /// <param name="e"> <see cref="PropertyChangedEventArgs"/> </param>
        private void OnItemPropertyChangedCore(object item, PropertyChangedEventArgs e)
        {
            // Any open suppression scope, nested or not, drops the notification entirely; it is
            // not replayed later.
            if (this._itemsPropertyChangedSuppressed == 0)
            {
                // The sender is cast to TItem, so items must raise PropertyChanged with themselves
                // as sender.
                this.RaiseItemPropertyChangedEvent((TItem)item, e);
            }
        }

        /// <summary> Вызывает событие <see cref="ItemPropertyChanged"/> </summary>
        /// <param name="item"> <see cref="TItem"/> </param>
        /// <param name="e"> <see cref="PropertyChangedEventArgs"/> </param>
        /// <exception cref="ArgumentNullException"> Не может быть null </exception>
        private void RaiseItemPropertyChangedEvent(TItem item, PropertyChangedEventArgs e)

        {
            Guard.ArgumentIsNotNull(item);
            Guard.ArgumentIsNotNull(e);

            // The virtual hook runs before the public event, so subclass state is already updated
            // when subscribers see it.
            this.OnItemPropertyChanged(item, e);
            this.ItemPropertyChanged?.Invoke(this, new ItemPropertyChangedEventArgs<TItem>(item, e.PropertyName));
        }

        /// <summary> Возвращает <see cref="IDisposable"/> для отключения события <see cref="ItemPropertyChanged"/> </summary>
        /// <returns> <see cref="IDisposable"/> </returns>
        private IDisposable SupressItemPropertyChangedEvent()
        {
            // A counter rather than a flag keeps nesting correct: two nested scopes go 0→1→2→1→0,
            // and events resume only at 0.
            this._itemsPropertyChangedSuppressed++;
            return Disposable.Create(
                () => this._itemsPropertyChangedSuppressed--);
        }

        #endregion

        #region Private fields

        // ReSharper disable InconsistentNaming
        private int _itemsPropertyChangedSuppressed;

        // ReSharper restore InconsistentNaming

        #endregion
    }

    /// <summary> Аргументы события <see cref="ItemsCollection{TItem}.ItemPropertyChanged"/> </summary>
    /// <typeparam name="TItem"> Тип </typeparam>
    public class ItemPropertyChangedEventArgs<TItem>: PropertyChangedEventArgs
    {
        #region Constructors

        /// <summary> Создает новый экземпляр класса <see cref="ItemPropertyChangedEventArgs{TItem}"/> </summary>
        /// <param name="item"> Элемент, свойство которого было изменено </param>
        /// <param name="propertyName"> Имя измененного свойства </param>
        public ItemPropertyChangedEventArgs(TItem item, string propertyName)
            : base(propertyName)
        {
            // The event always carries a non-null item.
            Guard.ArgumentIsNotNull(item, "Item can't be null");

            this.Item = item;
        }

        #endregion

        public TItem Item { get; }
    }
}
