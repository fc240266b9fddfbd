/*
 * Converts checked URL list items to and from the two-string rows used by settings export and
 * import, and exposes the list to a commit coordinator through ICommitableViewModel. Serialization
 * writes the enabled flag as "1" or "0", followed by the URL. Deserialization reverses that,
 * reports each failure through the supplied error callback and returns an empty option instead of
 * throwing. New items come from CreateNewItem, which derived classes supply, and after a cancel
 * the view model stops reporting uncommitted changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public abstract class UrlItemListViewModel<TUrlItem, TSettingsItem> : ItemListViewModel<TUrlItem, TSettingsItem>, Kis.UI.Settings.ICommitableViewModel
        where TUrlItem : CheckedUrlItem
    {
        /// <summary>
        /// Set only by OnCancel and never cleared here, so after a cancel HasUncommitedChanges
        /// stays false even if CanConfirm becomes true.
        /// </summary>
        private bool _ignoreUncommitedChanges;

        protected abstract TUrlItem CreateNewItem();

        protected UrlItemListViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker) : base(backNavigationService, passwordAllowanceChecker)
        {
        }

        protected override IList<string> SerializeListItem(TUrlItem listItem)
        {
            Guard.ArgumentIsNotNull(listItem, nameof(listItem));
            const int fieldsCount = 2;

            // ReSharper disable once SuggestVarOrType_Elsewhere
            var result = new List<string>(fieldsCount);
            // SetCount raises the list's count to two without adding elements, so span indexes 0
            // and 1 can be written; without it AsSpan would return an empty span and both
            // assignments would throw.
            System.Runtime.InteropServices.CollectionsMarshal.SetCount(result, fieldsCount);
            var span = System.Runtime.InteropServices.CollectionsMarshal.AsSpan(result);
            span[0] = listItem.Enabled ? "1" : "0";
            span[1] = listItem.Url;
            return result;
        }

        protected override Option<TUrlItem> DeserializeListItem(IList<string> stringList, SettingsExporter.ProcessError processError)
        {
            Guard.ArgumentIsNotNull(stringList, nameof(stringList));
            // Rows with fewer than two fields are rejected, and any fields after the second are
            // ignored.
            if (stringList.Count < 2)
            {
                processError(CollectionImportError.ItemPresentedByInvalidCountOfRows, $"Deserializing checked url item - wrong fields count: {stringList.Count}");
                return Option.None<TUrlItem>();
            }

            var maybeEnabled = DeserializeEnabled(stringList[0], processError);
            // A null result means DeserializeEnabled has already reported the error, so nothing
            // more is reported here.
            if (!maybeEnabled.HasValue)
                return Option.None<TUrlItem>();

            var item = CreateNewItem();
            item.Enabled = maybeEnabled.Value;
            item.Url = stringList[1];

            // The item's own IsValid check decides; a failure is reported together with the URL
            // mask that was read.
            if (!item.IsValid())
            {
                processError(CollectionImportError.ItemHasInvalidValues, $"Deserializing checked url item - invalid item, url mask: {item.Url}");
                return Option.None<TUrlItem>();
            }

            return Option.Some(item);
        }

        private static bool? DeserializeEnabled(string enabled, SettingsExporter.ProcessError processError)
        {
            try
            {
                // Any unsigned value other than 1 yields false, so "1" gives true and "0" or "7"
                // give false; text such as "-1", "" or "yes" throws and is reported below.
                return uint.Parse(enabled, NumberFormatInfo.InvariantInfo) == 1;
            }
            catch (Exception exception)
            {
                processError(CollectionImportError.CantParseItemValue, $"Cant deserialize enabled value from string \"{enabled}\". Error: {exception.Message}");
                return null;
            }
        }

        /// <summary>
        /// True only while no cancel has happened and the base list reports that it can be
        /// confirmed.
        /// </summary>
        bool Kis.UI.Settings.ICommitableViewModel.HasUncommitedChanges => !_ignoreUncommitedChanges && CanConfirm;

        void Kis.UI.Settings.ICommitableViewModel.Commit() => Confirm();

        protected override void OnCancel()
        {
            // Set before base.OnCancel runs, so any HasUncommitedChanges query made during the
            // base cancel already sees false.
            _ignoreUncommitedChanges = true;
            base.OnCancel();
        }
    }
}
