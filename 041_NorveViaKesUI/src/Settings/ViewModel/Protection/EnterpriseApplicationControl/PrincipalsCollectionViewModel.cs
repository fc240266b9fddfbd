/*
 * Shows allowed and denied principals as one checkable list sorted by name, and keeps the two
 * lists supplied by the caller in step with every edit. Each item records whether it belongs to
 * the allow list or the deny list. Insert, remove, replace and clear first apply the change to the
 * matching backing list and then update the visible collection. Switching an item's Allow flag
 * moves its principal from one backing list to the other. Two principals match when they are the
 * same reference or have equal SID sequences and equal logins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public class PrincipalsCollectionViewModel : CheckableItemsCollection<PrincipalItemViewModel>
    {
        /// <summary>
        /// These are the caller's own lists, kept by reference and changed in place, so the caller
        /// sees every edit.
        /// </summary>
        private readonly IList<Principal> _allowedPrincipals;
        private readonly IList<Principal> _denyPrincipals;

        public PrincipalsCollectionViewModel(IList<Principal> allowPrincipals, IList<Principal> denyPrincipals)
        {
            Guard.ArgumentIsNotNull(allowPrincipals, nameof(allowPrincipals));
            Guard.ArgumentIsNotNull(denyPrincipals, nameof(denyPrincipals));

            _allowedPrincipals = allowPrincipals;
            _denyPrincipals = denyPrincipals;

            // Allowed principals come first and denied ones after; OrderBy is stable, so
            // principals with the same name keep that order.
            var principals = _allowedPrincipals.Select(p => ConvertToViewModel(p, true))
                .Concat(_denyPrincipals.Select(p => ConvertToViewModel(p, false)));

            InitializeCollection(principals.OrderBy(p => p.Name));
        }

        protected override void InsertItem(int index, PrincipalItemViewModel principalViewModel)
        {
            Guard.ArgumentIsNotNull(principalViewModel, nameof(principalViewModel));

            // An item equal to an existing one, by the item's IsEqualTo, is dropped silently: it
            // is added neither to a backing list nor to the view.
            if (Items.Any(p => p.IsEqualTo(principalViewModel)))
            {
                return;
            }

            GetPrincipalsCollection(principalViewModel.Allow).Add(principalViewModel.GetPrincipal());
            base.InsertItem(index, principalViewModel);
        }

        protected override void RemoveItem(int index)
        {
            // The item is read before base removal, while the index still points at it.
            var principal = Items[index];
            var principalToRemove = principal.GetPrincipal();

            // RemoveAll drops every matching principal from the list, so duplicates in the backing
            // list all go.
            GetPrincipalsCollection(principal.Allow).RemoveAll(p => IsEqualsPrincipals(p, principalToRemove));
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, PrincipalItemViewModel principalViewModel)
        {
            Guard.ArgumentIsNotNull(principalViewModel, nameof(principalViewModel));

            // The old principal leaves its list and the new one joins the list its own Allow
            // selects; unlike InsertItem, there is no duplicate check here.
            var principal = Items[index];
            var removingPrincipal = principal.GetPrincipal();

            GetPrincipalsCollection(principal.Allow).RemoveAll(p => IsEqualsPrincipals(p, removingPrincipal));
            GetPrincipalsCollection(principalViewModel.Allow).Add(principalViewModel.GetPrincipal());
            base.SetItem(index, principalViewModel);
        }

        protected override void ClearItems()
        {
            _allowedPrincipals.Clear();
            _denyPrincipals.Clear();
            base.ClearItems();
        }

        protected override void OnItemPropertyChanged(PrincipalItemViewModel item, PropertyChangedEventArgs e)
        {
            // Only Allow changes move the principal. For example, when Allow goes from true to
            // false, the principal is removed from the allowed list (!false) and added to the deny
            // list.
            if (e.PropertyName == nameof(PrincipalItemViewModel.Allow))
            {
                var principal = item.GetPrincipal();
                GetPrincipalsCollection(!item.Allow).RemoveAll(p => IsEqualsPrincipals(p, principal));
                GetPrincipalsCollection(item.Allow).Add(principal);
            }

            base.OnItemPropertyChanged(item, e);
        }

        private IList<Principal> GetPrincipalsCollection(bool allow) => allow ? _allowedPrincipals : _denyPrincipals;

        private PrincipalItemViewModel ConvertToViewModel(Principal principal, bool allow) => new(principal, allow);

        /// <summary>
        /// Null arguments are rejected before any comparison; otherwise both the SID sequence and
        /// the login must match.
        /// </summary>
        private bool IsEqualsPrincipals(Principal principal0, Principal principal1) =>
            ReferenceEquals(Guard.EnsureArgumentIsNotNull(principal0), Guard.EnsureArgumentIsNotNull(principal1)) ||
            (principal0.Sid.SequenceEqual(principal1.Sid) && principal0.Login.Equals(principal1.Login));
    }
}
