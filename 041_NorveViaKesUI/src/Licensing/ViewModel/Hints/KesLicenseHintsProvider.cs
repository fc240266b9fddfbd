/*
 * Base for providers that turn license state into hints. It holds the license state provider that
 * subclasses query, and it supplies a shared limit-exceeded check that subclasses can yield
 * alongside their own hints.
 */
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public abstract class KesLicenseHintsProvider : IKesLicenseHintsProvider
    {
        protected readonly KesLicenseStateProvider LicenseStateProvider;

        public abstract IEnumerable<IKesLicenseHint> GetLicenseHints(bool isPrimary, String slotId);

        protected KesLicenseHintsProvider(KesLicenseStateProvider licenseStateProvider)
        {
            // The provider is rejected at construction when null, so subclasses can call
            // LicenseStateProvider without a null check.
            Guard.ArgumentIsNotNull(licenseStateProvider);

            LicenseStateProvider = licenseStateProvider;
        }

        /// <summary>
        /// This produces a limit-exceeded hint only for the KeyStillValid limit flag; the hint
        /// itself carries no data from the state.
        /// </summary>
        protected static Option<IKesLicenseHint> GetLimitExceeded(UInt32 licensingState)
        {
            if (!licensingState.HasFlag(LicensingState.Licensing_LimitExceeded_KeyStillValid))
                return Option<IKesLicenseHint>.None;

            var licenseHint = new KesLimitExceededHint();
            return Option.FromReference<IKesLicenseHint>(licenseHint);
        }
    }
}
