/*
 * Represents one trusted user or group as a checkable list item, built either from a
 * `SimPrincipal` that carries a SID, a login, or both, or from raw SID bytes. The display name is
 * resolved from whichever source is given. The explicit conversion rebuilds a `SimPrincipal` from
 * the stored SID and login, and `IsEqualTo` compares items on both of those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.TrustedPrincipals
{
    public sealed class TrustedPrincipalViewModel : CheckableListItemBase
    {
        private readonly IList<byte> _sid;
        /// <summary>
        /// Defaults to empty so that SID-only items convert with an empty login and can be compared
        /// with `Equals` without a null check.
        /// </summary>
        private readonly string _login = string.Empty;

        public TrustedPrincipalViewModel(SimPrincipal principal)
        {
            Guard.ArgumentIsNotNull(principal);
            Guard.Assert(principal.Sid != null || principal.Login.IsNotNullOrWhiteSpace());
            // Copies the bytes into a new array, so later changes to the principal's SID list do
            // not alter this item.
            _sid = principal.Sid?.ToArray();
            _login = principal.Login ?? string.Empty;
            Name = PrincipalsSettingsExtension.GetUserName(principal);
        }

        public TrustedPrincipalViewModel(byte[] sid)
        {
            Guard.ArgumentIsNotNull(sid);
            // Copied for the same reason; the name is then resolved from the copy through
            // `PrincipalInfoProvider`.
            _sid = sid.ToArray();
            Name = GetPrincipalName(_sid);
        }

        public string Name { get; }

        public static explicit operator SimPrincipal(TrustedPrincipalViewModel item)
        {
            Guard.ArgumentIsNotNull(item);
            var result = new SimPrincipal { Login = item._login };
            // Items built from a login alone have a null _sid here and add no SID bytes.
            if (item._sid != null)
            {
                result.Sid.AddRange(item._sid);
            }
            return result;
        }

        /// <summary>
        /// Validity depends on name resolution, so an item whose lookup yields an empty or
        /// whitespace name is invalid.
        /// </summary>
        public override bool IsValid() => !string.IsNullOrWhiteSpace(Name);

        public bool IsEqualTo(TrustedPrincipalViewModel principal)
        {
            Guard.ArgumentIsNotNull(principal);
            // Both the SID bytes and the login must match, and the logins are compared with
            // `string.Equals`, which is ordinal and case-sensitive.
            return principal._sid.AreEquals(_sid) && 
                   principal._login.Equals(_login);
        }

        /// <summary>
        /// Converts the binary SID to its string form first, because the name lookup takes the
        /// string SID.
        /// </summary>
        private string GetPrincipalName(IEnumerable<byte> sid)
        {
            var strBinarySid = PrincipalInfoProvider.BinarySidToStringSid(sid);
            var result = PrincipalInfoProvider.GetPrincipalNameBySid(strBinarySid);
            return result;
        }
    }
}
