/*
 * Keeps an observable list of trusted principal view models in step with a caller-owned
 * IList<SimPrincipal>. The InsertItem, RemoveItem, SetItem and ClearItems overrides copy each
 * collection change into that list, casting view models to SimPrincipal. Add and edit go through
 * EditInteractionRequest, whose callback gets the picked directory objects; edit removes the
 * single checked item and then adds the picks. Picks whose name already appears among valid items
 * are skipped, and new items start checked.
 */
using NorveVia.Kis.UI.DirectoryObjectPicker;
using NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.TrustedPrincipals
{
    public sealed class TrustedPrincipalsListViewModel : CheckableItemsCollection<TrustedPrincipalViewModel>
    {
        private readonly IList<SimPrincipal> _items;
        private readonly DelegateCommand _addCommand;
        private readonly DelegateCommand _editCommand;
        private readonly DelegateCommand _deleteSelectedCommand;

        public TrustedPrincipalsListViewModel(IList<SimPrincipal> items)
        {
            _items = Guard.EnsureArgumentIsNotNull(items, nameof(items));

            // Starting items are sorted by Name before they enter the collection.
            InitializeCollection(_items.Select(i => new TrustedPrincipalViewModel(i)).OrderBy(vm => vm.Name));

            _addCommand = new DelegateCommand(AddPrincipals);
            _editCommand = new DelegateCommand(EditPrincipal, () => IsSingleItemSelected);
            _deleteSelectedCommand = new DelegateCommand(
                () => DeletePrincipals(CheckedItems.ToList()),
                () => HasCheckedItems);
        }

        public bool IsReadOnly { get; }

        public ConfirmationRequest<DirectoryObject> EditInteractionRequest { get; } =
            new ConfirmationRequest<DirectoryObject>();

        public ICommand BeginAddCommand => _addCommand;
        public ICommand BeginEditCommand => _editCommand;
        public ICommand DeleteSelectedCommand => _deleteSelectedCommand;

        /// <summary>
        /// The edit and delete commands depend on the checked items, so their CanExecute is queried
        /// again after each check change.
        /// </summary>
        protected override void OnCheckedStateChanged()
        {
            base.OnCheckedStateChanged();

            _editCommand.RaiseCanExecuteChanged();
            _deleteSelectedCommand.RaiseCanExecuteChanged();
        }

        protected override void InsertItem(int index, TrustedPrincipalViewModel principalViewModel)
        {
            Guard.ArgumentIsNotNull(principalViewModel, nameof(principalViewModel));

            // A principal equal to one already present is dropped silently, so neither the view
            // list nor the backing list changes.
            if (Items.Any(p => p.IsEqualTo(principalViewModel)))
                return;

            _items.Add((SimPrincipal)principalViewModel);
            base.InsertItem(index, principalViewModel);
        }

        protected override void RemoveItem(int index)
        {
            // Items[index] has to be read before the base removal; RemoveAll drops every matching
            // SimPrincipal, including duplicates in the backing list.
            _items.RemoveAll(principal => IsEqualsPrincipals(principal, (SimPrincipal)Items[index]));
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, TrustedPrincipalViewModel principalViewModel)
        {
            Guard.ArgumentIsNotNull(principalViewModel, nameof(principalViewModel));

            // The outgoing item is captured first because the base call replaces it at this index.
            TrustedPrincipalViewModel removingPrincipalViewModel = Items[index];
            _items.RemoveAll(principal => IsEqualsPrincipals(principal, (SimPrincipal)removingPrincipalViewModel));

            _items.Add((SimPrincipal)principalViewModel);
            base.SetItem(index, principalViewModel);
        }

        protected override void ClearItems()
        {
            // Clearing also empties the caller's list, since that list is shared rather than
            // copied.
            _items.Clear();
            base.ClearItems();
        }

        private void EditPrincipal()
        {
            EditInteractionRequest.Raise(
                new DirectoryObject(),
                objects => {
                    // Removal happens inside the callback, after the picker returns, and just
                    // before the picked objects are added.
                    DeletePrincipals(new[] { CheckedItems.GuardedSingle() });
                    AddItems(objects.SelectedObjects);
                });
        }

        private void AddPrincipals()
        {
            EditInteractionRequest.Raise(new DirectoryObject(), objects => AddItems(objects.SelectedObjects));
        }

        private void AddItems(IDirectoryObject[] selectedObjects)
        {
            // ToList fixes the instances, so the ones marked checked are the same ones added.
            IEnumerable<TrustedPrincipalViewModel> added = GetUnexistingItemsOnly(selectedObjects).ToList();
            added.ForEach(i => i.IsChecked = true);
            this.AddRange(added);
        }

        private IEnumerable<TrustedPrincipalViewModel> GetUnexistingItemsOnly(IDirectoryObject[] allItems)
        {
            // Names are compared ignoring case, and only among valid items: picking "Admins" while
            // "ADMINS" exists adds nothing.
            HashSet<string> existing = this.Where(p => p.IsValid()).Select(p => p.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);

            return allItems
                .Select(i => new TrustedPrincipalViewModel(PrincipalInfoProvider.StringSidToBinarySid(i.Sid)))
                .Where(o => !existing.Contains(o.Name));
        }

        private void DeletePrincipals(ICollection<TrustedPrincipalViewModel> principalItems)
        {
            Guard.ArgumentIsNotNull(principalItems, nameof(principalItems));

            principalItems.ForEach(i => Remove(i));
        }

        private bool IsEqualsPrincipals(SimPrincipal principal0, SimPrincipal principal1)
        {
            // The same reference counts as equal at once; a null argument throws before any
            // comparison.
            if (Guard.EnsureArgumentIsNotNull(principal0, nameof(principal0))
                == Guard.EnsureArgumentIsNotNull(principal1, nameof(principal1)))
                return true;

            // Otherwise both the SID bytes and the login string have to match exactly.
            return principal0.Sid.SequenceEqual(principal1.Sid) && principal0.Login.Equals(principal1.Login);
        }
    }
}
