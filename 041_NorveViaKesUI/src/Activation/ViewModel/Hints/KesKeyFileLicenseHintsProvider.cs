/*
 * Builds the license hints shown for key-file activation from a single license check result. Like
 * the end-page provider, it yields at most one invalid-reason hint through a filtered sequence of
 * optional values. Here the hint is left out both for a Valid result and for
 * IricKeyFunctionalityLevelChanged, and the reason is compared directly instead of through
 * IsValid.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kes.UI.Activation.ViewModel.Hints
{
    public sealed class KesKeyFileLicenseHintsProvider
    {
        public KesKeyFileLicenseHintsProvider(CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo, null, nameof(checkInfo));

            _checkInfo = checkInfo;
        }

        public IEnumerable<IKesLicenseHint> GetLicenseHints()
        {
            IEnumerable<Option<IKesLicenseHint>> options = GetLicenseHints(_checkInfo);

            // Options without a value are dropped, so the caller gets an empty sequence rather
            // than empty entries.
            return options.Where(licenseHint => licenseHint.HasValue)
                .Select(licenseHint => licenseHint.Value);
        }

        private IEnumerable<Option<IKesLicenseHint>> GetLicenseHints(CheckInfoT checkInfo)
        {
            yield return GetInvalidReason(checkInfo);
        }

        private Option<IKesLicenseHint> GetInvalidReason(CheckInfoT checkInfo)
        {
            // Example: a result with reason IricKeyFunctionalityLevelChanged gives no hint here,
            // while any other reason that is not Valid produces one with the same arguments as the
            // end-page provider.
            if (checkInfo.InvalidReason == InvalidReason.Valid ||
                checkInfo.InvalidReason == InvalidReason.IricKeyFunctionalityLevelChanged)
            {
                return Option<IKesLicenseHint>.None;
            }

            string licenseNumber = KesLicensingHelper.GetLicenseNumber(checkInfo.KeyInfo);
            var kesInvalidReasonHint = new KesInvalidReasonHint(
                checkInfo.InvalidReason,
                licenseNumber,
                checkInfo.DaysTillRemoval,
                false,
                checkInfo.LicenseExpiration);
            return Option.FromReference<IKesLicenseHint>(kesInvalidReasonHint);
        }

        private readonly CheckInfoT _checkInfo;
    }
}
