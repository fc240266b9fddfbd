/*
 * A list row for an account identified by its binary SID, with an Allow flag that the user can
 * toggle. It is built either from a Principal, taking its login and user name, or from a bare SID.
 * For a bare SID, the name is looked up through PrincipalInfoProvider and the login stays empty.
 * GetPrincipal turns the row back into a Principal.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items
{
    public class PrincipalItemViewModel : CheckableListItemBase
    {
        public PrincipalItemViewModel(Principal principal, bool allow)
        {
            Guard.ArgumentIsNotNull(principal);
            Guard.ArgumentIsNotNull(principal.Sid);
            // ToArray copies the bytes, so later changes to the principal's Sid list don't reach
            // this row.
            _sid = principal.Sid.ToArray();
            _login = principal.Login;
            _allow = allow;
            Name = principal.GetUserName();
        }

        public PrincipalItemViewModel(IEnumerable<byte> sid, bool allow)
        {
            Guard.ArgumentIsNotNull(sid);
            _sid = sid.ToArray();
            _allow = allow;
            Name = GetPrincipalName(_sid);
        }

        public string Name { get; }

        public bool Allow
        {
            get => _allow;
            set
            {
                if (_allow != value)
                {
                    _allow = value;
                    RaisePropertyChanged(nameof(Allow));
                }
            }
        }

        public override bool IsValid() => !string.IsNullOrWhiteSpace(Name);

        public bool IsEqualTo(PrincipalItemViewModel principal)
        {
            Guard.ArgumentIsNotNull(principal);
            // Matches on the SID bytes and the login string, not on Name or Allow; rows built from
            // a bare SID have an empty login.
            return principal._sid.AreEquals(_sid) && principal._login.Equals(_login);
        }

        internal Principal GetPrincipal()
        {
            var principal = new Principal();
            // The bytes are added into the Sid list the new Principal already holds.
            principal.Sid.AddRange(_sid);
            principal.Login = _login;
            return principal;
        }

        private string GetPrincipalName(IEnumerable<byte> sid)
        {
            string stringSid = PrincipalInfoProvider.BinarySidToStringSid(sid);
            return PrincipalInfoProvider.GetPrincipalNameBySid(stringSid);
        }

        private bool _allow;
        private readonly IList<byte> _sid;
        /// <summary>
        /// Defaults to empty so rows from the SID-only constructor still have a login for IsEqualTo
        /// and GetPrincipal.
        /// </summary>
        private readonly string _login = string.Empty;
    }
}
