/*
 * Builds the view model for previewing a key file's license before activation, passing the
 * end-page check info, property and hint lists, and KSVLA services to the shared license-info
 * base. The constructor derives visibility flags from the check info and hides expiration,
 * progress and period details for a trial-after-commercial attempt unless license debug info is
 * enabled. The activate command becomes the license command, whose button depends on the inherited
 * KSVLA availability.
 */
using System.Collections.Generic;
using System.Windows.Input;

using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Licensing.ViewModel;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

using CheckInfoT = NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT;

namespace NorveVia.Kes.UI.Activation.ViewModel;

/// <summary>
/// View model of preview key information.
/// </summary>
public sealed class KesKeyFilePreviewLicenseInfoViewModel : KesLicenseInfoViewModelBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="KesKeyFilePreviewLicenseInfoViewModel"/> class.
    /// </summary>
    public KesKeyFilePreviewLicenseInfoViewModel(KesActivationEndPageParameters kesActivationEndPageParameters,
                                                 ICommand                       activateKeyCommand,
                                                 ProductEnvironment             productEnvironment,
                                                 IEnumerable<BaseLicensePropertyInfo> licenseProperties,
                                                 IEnumerable<IKesLicenseHint>         licenseHints,
                                                 IKsvlaAvailabilityService            ksvlaAvailabilityService,
                                                 System.Func<CheckInfoT,
                                                             IKsvlaLicenseService>    ksvlaLicenseServiceFactory)
        : base(Guard.EnsureArgumentIsNotNull(kesActivationEndPageParameters).CheckInfo,
               licenseProperties,
               licenseHints,
               string.Empty,
               ksvlaAvailabilityService,
               ksvlaLicenseServiceFactory)
    {
        Guard.ArgumentIsNotNull(activateKeyCommand);
        Guard.ArgumentIsNotNull(productEnvironment);

        // The guard returns the check info it verifies, so the flag calculations below work on a
        // value known to be non-null.
        var checkInfo = Guard.EnsureArgumentIsNotNull(kesActivationEndPageParameters.CheckInfo);

        // Both parts must hold for hiding: a trial-after-commercial check result with debug info
        // off hides the details, while turning on ShowLicenseDebugInfo shows them again for
        // diagnosis.
        var shouldHideLicenseInfo = KesLicensingHelper.IsAttemptToInstallTrialAfterCommercial(
                                        checkInfo.InvalidReason,
                                        checkInfo.LicenseExpiration) &&
                                    !productEnvironment.ShowLicenseDebugInfo;

        // Each detail flag needs both the check info's own answer and the absence of hiding, so a
        // hidden state turns every detail off whatever the check info says.
        ShouldShowDaysTillExpiration = !shouldHideLicenseInfo && checkInfo.ShouldShowDaysTillExpiration();

        ShouldShowSubscriptionExpirationDate = !shouldHideLicenseInfo && checkInfo.ShouldShowSubscriptionExpirationDate();

        ShouldShowLicenseProgress = !shouldHideLicenseInfo && checkInfo.ShouldShowLicenseProgress();

        ShouldShowLicensePeriod = !shouldHideLicenseInfo && checkInfo.ShouldShowLicensePeriod();

        // The command button is offered only when the inherited IsKsvlaAvailable is false.
        ShouldShowLicenseCommandButton = !IsKsvlaAvailable;

        IsPrimary = kesActivationEndPageParameters.IsPrimary;

        // The caller's activate command is wrapped as an ActivateLicense entry, and the view binds
        // that entry to the button.
        LicenseCommand = new KesLicenseCommand(KesLicenseCommandType.ActivateLicense, activateKeyCommand);
    }

    /// <summary>
    /// Gets a value indicating whether this license information is primary.
    /// </summary>
    public override bool IsPrimary { get; }

    /// <summary>
    /// Type of this license.
    /// </summary>
    public override KesLicenseInfoType Type => KesLicenseInfoType.KeyFilePreview;
}
