/*
 * Argument bundle for a confirmation step for a license of another tier: the license reference, a
 * downgrade flag and a callback for rejection.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using Activation;
using NorveVia.UI.Framework.Guards;

internal sealed class ConfirmLicenseForAnotherTierStepArgs
{
    public ConfirmLicenseForAnotherTierStepArgs(
        IResolvedLicenseReference licenseReference,
        bool isDowngrade,
        Action onReject)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        LicenseReference = licenseReference;
        IsDowngrade = isDowngrade;
        // Only the license reference is null-checked; onReject is stored as given.
        OnReject = onReject;
    }

    public IResolvedLicenseReference LicenseReference { get; }

    public bool IsDowngrade { get; }

    public Action OnReject { get; }
}
