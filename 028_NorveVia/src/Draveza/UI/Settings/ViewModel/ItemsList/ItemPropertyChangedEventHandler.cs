/*
 * Declares a generic event handler whose argument type is ItemPropertyChangedEventArgs closed over
 * the item type TItem.
 */
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    public delegate void ItemPropertyChangedEventHandler<TItem>(object sender, ItemPropertyChangedEventArgs<TItem> e);
}
