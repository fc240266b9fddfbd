/*
 * Decides whether a binary user SID belongs to the current user or to the local system account. It
 * passes the SID, together with the current user's binary SID from the injected identity provider,
 * to PrincipalInfoProvider.
 */
namespace NorveVia.UI.Platform.Services.User
{
    using System.Collections.Generic;
    using System.Linq;
    using JetBrains.Annotations;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Guards;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ParameterOnlyUsedForPreconditionCheck.Local")]
    public sealed class UserSidFilter
    {
        private readonly IIdentityProvider _identityProvider;

        public UserSidFilter([NotNull] IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(identityProvider);

            _identityProvider = identityProvider;
        }

        [Pure] public bool IsCurrentUserOrLocalSystem([NotNull] IList<byte> userSid)
        {
            // The list is copied into an array on each call, and the provider's current SID is
            // read again on each call rather than cached. A null list throws from LINQ ToArray
            // before the comparison runs.
            return PrincipalInfoProvider.IsCurrentUserOrLocalSystem(
                userSid.ToArray(), _identityProvider.CurrentUserSidInBinaryForm);
        }
    }
}
