/*
 * Keeps an editable collection of view models in step with a source list of model items. The
 * constructor fills the view from the source through ConvertToViewModel, and each insert, remove,
 * replace or clear on the view repeats the change on the source, converting back with
 * ConvertFromViewModel. Derived classes supply both conversions plus a hash and an equality test,
 * which together decide which source entries a removal deletes.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

public abstract class ItemsCollectionViewModel<TItem, TItemViewModel> : CheckableItemsCollection<TItemViewModel>
    where TItemViewModel : Platform.UI.Settings.ViewModel.CheckableListItemBase
{
    #region Fields

    private readonly IList<TItem> _source;

    #endregion

    #region Constructors and destructors

    public ItemsCollectionViewModel(IList<TItem> items)
    {
        Guard.ArgumentIsNotNull(items);

        this._source = items;
        this.InitializeCollection(items.Select(this.ConvertToViewModel));
    }

    #endregion

    #region Public methods

    protected override void InsertItem(int index, TItemViewModel item)
    {
        Guard.ArgumentIsNotNull(item);

        base.InsertItem(index, item);

        // The converted item is appended to the end of the source list whatever the index, so
        // source order can drift from view order.
        this._source.Add(this.ConvertFromViewModel(item));
    }

    protected override void RemoveItem(int index)
    {
        // Conversion must happen before the base call, because the view model at this index is
        // gone afterwards.
        var removingItem = this.ConvertFromViewModel(this.Items[index]);

        base.RemoveItem(index);

        // Every source entry matching the removed item is deleted, so duplicates in the source
        // disappear together.
        this._source.RemoveAll(item => this.IsEqualsItemsInternal(item, removingItem));
    }

    protected override void SetItem(int index, TItemViewModel itemViewModel)
    {
        var removingItem = this.ConvertFromViewModel(this.Items[index]);

        base.SetItem(index, itemViewModel);

        this._source.RemoveAll(item => this.IsEqualsItemsInternal(item, removingItem));

        // Replacement is done as delete-then-append, so the new item lands at the end of the
        // source list.
        this._source.Add(this.ConvertFromViewModel(itemViewModel));
    }

    #endregion

    protected override void ClearItems()
    {
        base.ClearItems();

        this._source.Clear();
    }

    /// <summary>
    /// Hash codes act as a quick pre-filter: items that IsEqualsItems considers equal must also
    /// produce equal hashes, or they will never match.
    /// </summary>
    private bool IsEqualsItemsInternal(TItem item1, TItem item2) =>
        this.GetItemHashCode(item1) == this.GetItemHashCode(item2) && this.IsEqualsItems(item1, item2);

    #region Non-public methods

    protected abstract TItemViewModel ConvertToViewModel(TItem item);

    protected abstract TItem ConvertFromViewModel(TItemViewModel itemViewModel);

    protected abstract int GetItemHashCode(TItem item);

    protected abstract bool IsEqualsItems(TItem item1, TItem item2);

    #endregion
}
