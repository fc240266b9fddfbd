using System;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    /// <summary>
    /// Base for the editor of one list item. It edits a copy of the given item (or a new item when
    /// none is given), so cancelling leaves the list untouched. Confirm is allowed while the copy is
    /// valid and is new or differs from the given item; confirming hands the copy on through
    /// OnConfirm and navigates back.
    /// </summary>
    public abstract class ItemEditViewModel<TItem> : BindableViewModel<TItem>, IConfirmCommandTarget, ICommitableViewModel, INavigationAware
        where TItem : class
    {
        private readonly TItem _sourceItem;
        private readonly BackNavigationService _backNavigationService;
        private IRegionNavigationService _regionNavigationService;

        protected ItemEditViewModel(TItem item)
            : this(item, null)
        {
        }

        protected ItemEditViewModel(TItem item, BackNavigationService backNavigationService)
            : this(item, item == null, "Settings", backNavigationService)
        {
        }

        protected ItemEditViewModel(TItem item, bool isNewItem, string traceComponent, BackNavigationService backNavigationService)
            : base(traceComponent)
        {
            _backNavigationService = backNavigationService;
            _sourceItem = item;
            IsNewItem = isNewItem;
            Item = item == null ? CreateNewItem() : CloneItem(item);
        }

        /// <summary>
        /// The copy being edited.
        /// </summary>
        public TItem Item { get; }

        public bool IsNewItem { get; }

        public bool HasChanges => IsNewItem || _sourceItem == null || !ItemsIsEquals(_sourceItem, Item);

        public virtual bool CanConfirm => IsValidModel && HasChanges;

        public event EventHandler CanConfirmChanged;

        public bool HasUncommitedChanges => CanConfirm;

        public bool SaveInProgress => false;

        protected sealed override TItem Model => Item;

        protected abstract bool IsValidModel { get; }

        protected new virtual ComponentTracer Tracer => base.Tracer;

        public virtual void Confirm()
        {
            OnConfirm();
            GoBack();
        }

        public void Cancel() => GoBack();

        public void Commit() => Confirm();

        public virtual void OnNavigatedTo(NavigationContext navigationContext) =>
            _regionNavigationService = navigationContext.NavigationService;

        public virtual bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        protected abstract TItem CloneItem(TItem source);

        protected abstract TItem CreateNewItem();

        protected abstract bool ItemsIsEquals(TItem x, TItem y);

        protected abstract void OnConfirm();

        /// <summary>
        /// Two-argument form, so a call with a property name and a string value binds here rather
        /// than being ambiguous between the base class forms.
        /// </summary>
        protected bool SetValue<TValue>(string propertyName, TValue value) => base.SetValue(propertyName, value, null);

        protected override void OnModelChanged(TItem model)
        {
            base.OnModelChanged(model);
            RaiseCanConfirmChanged();
        }

        protected void RaiseCanConfirmChanged() => CanConfirmChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Without a back navigation service, or before the page was navigated to, nothing happens.
        /// </summary>
        private void GoBack()
        {
            if (_backNavigationService != null && _regionNavigationService != null)
            {
                _backNavigationService.GoBack(_regionNavigationService);
            }
        }
    }
}
