/*
 * Turns one license check result into at most one license hint. If the check is not valid, it
 * yields an invalid-reason hint carrying the reason, the license number, the days until removal
 * and the expiration. The public method runs a private iterator of optional hints and keeps only
 * those that have a value, so a valid check gives an empty sequence.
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
    public sealed class KesActivationEndPageLicenseHintsProvider
    {
        public KesActivationEndPageLicenseHintsProvider(CheckInfoT checkInfo)
        {
            // A null check result is rejected here, so the later methods read its members without
            // checking for null.
            Guard.ArgumentIsNotNull(checkInfo, null, nameof(checkInfo));

            _checkInfo = checkInfo;
        }

        public IEnumerable<IKesLicenseHint> GetLicenseHints()
        {
            // The private method is an iterator and Where/Select are deferred, so the check is
            // evaluated each time the returned sequence is enumerated.
            IEnumerable<Option<IKesLicenseHint>> options = GetLicenseHints(_checkInfo);

            return options.Where(licenseHint => licenseHint.HasValue)
                .Select(licenseHint => licenseHint.Value);
        }

        private IEnumerable<Option<IKesLicenseHint>> GetLicenseHints(CheckInfoT checkInfo)
        {
            yield return GetInvalidReason(checkInfo);
        }

        private Option<IKesLicenseHint> GetInvalidReason(CheckInfoT checkInfo)
        {
            // Any result that IsValid accepts produces no hint.
            if (checkInfo.IsValid())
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
