/*
 * List row for one attachment filter mask with its on/off switch, convertible to the native
 * FilterWildcard settings entry through an explicit cast that trims the mask. A new row starts
 * enabled with the mask "*.*"; rows are equal when mask and flag both match.
 */
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using FilterWildcard = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    public sealed class FilterWildcardItem : NorveVia.Kis.UI.Settings.ViewModel.SwitchableAndCheckableListItemBase
    {
        private string _wildcard;
        private const string WildcardMaskStub = @"*.*";

        public FilterWildcardItem()
        {
            Enabled = true;
            Wildcard = WildcardMaskStub;
        }

        public FilterWildcardItem(Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard nativeItem)
        {
            Guard.ArgumentIsNotNull(nativeItem);

            Enabled = nativeItem.Enabled;
            Wildcard = nativeItem.Wildcard;
        }

        public string Wildcard
        {
            get
            {
                return _wildcard;
            }
            set
            {
                // Setting the same mask again raises no notifications; a real change also
                // re-announces WildcardMaskIsValidOrEmpty, which depends on the mask.
                if (value == _wildcard) return;
                _wildcard = value;
                RaisePropertyChanged(nameof(Wildcard));
                RaisePropertyChanged(nameof(WildcardMaskIsValidOrEmpty));
            }
        }

        public bool WildcardMaskIsValidOrEmpty => !string.IsNullOrWhiteSpace(Wildcard) || Wildcard == WildcardMaskStub;

        public static explicit operator FilterWildcard(FilterWildcardItem checkedFilterWildcardItem)
        {
            Guard.ArgumentIsNotNull(checkedFilterWildcardItem);

            // Trimming happens only here, so " *.exe " in the row is stored as "*.exe"; a null
            // mask stays null.
            var result = new FilterWildcard
            {
                Enabled = checkedFilterWildcardItem.Enabled,
                Wildcard = checkedFilterWildcardItem.Wildcard?.Trim()
            };
            return result;
        }

        /// <summary>
        /// A null, empty or whitespace-only mask is invalid.
        /// </summary>
        public override bool IsValid() => Wildcard.IsNotNullOrWhiteSpace();

        public override bool Equals(object obj)
        {
            var item = obj as FilterWildcardItem;
            if (item == null) return false;
            return string.Equals(Wildcard, item.Wildcard) && Enabled == item.Enabled;
        }

        /// <summary>
        /// The hash uses only the mask, which stays consistent with Equals because equal rows
        /// always share a mask.
        /// </summary>
        public override int GetHashCode() => Wildcard?.GetHashCode() ?? 0;
    }
}
