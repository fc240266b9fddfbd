/*
 * Describes one trusted user in one of two ways. It is either a local account known by its SID,
 * whose display name is looked up on creation, or a login name taken from a KSC policy, which has
 * no SID.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class PrincipalViewModel : BaseViewModel
    {
        public static PrincipalViewModel CreateFromLocalUserSid(string sid)
        {
            return new PrincipalViewModel(sid);
        }

        public static PrincipalViewModel CreateFromKscPolicyUserName(string kscPolicyUserName)
        {
            return new PrincipalViewModel(kscPolicyUserName, PrincipalSourceType.KscPolicy);
        }

        private PrincipalViewModel(string principalSid)
            : this(PrincipalInfoProvider.GetPrincipalNameBySid(Guard.EnsureArgumentIsNotNull(principalSid)), PrincipalSourceType.LocalUser)
        {
            PrincipalSid = principalSid;
        }

        private PrincipalViewModel(string principalName, PrincipalSourceType principalSource)
        {
            PrincipalName = Guard.EnsureArgumentIsNotNull(principalName);
            PrincipalSource = principalSource;
        }

        public string PrincipalSid { get; }

        public string PrincipalName { get; }

        internal PrincipalSourceType PrincipalSource { get; }
    }
}
