using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
///     The step prepares the input data, registers the process to collect information from MyK,
///     and invokes the UCP callback.
/// </summary>
/// <remarks>
///     <para>In case of any error occur it notifies "UI" with corresp. notification.</para>
///     <para> This step is started by UCP when the corresponding request is generated on the UCP side.</para>
///     <para> This scenario uses the all registration credentials to request UCP for the corresp. information/operation data.</para>
/// </remarks>
internal sealed class UcpPreinstalledCredentialsRegistrationStep : BaseUcpPreinstalledCredentialsRegistrationStep
{
    private bool _showAgreementIntroduction;

    public override void OnCancelled()
    {
        // Если профиль неактивен и была попытка подключиться, удаляем активационный код, полученный в ходе попытки до отмены сценария.
        if (IsConnectionAttempted)
        {
            ClearPreinstalledCode();
        }
        base.OnCancelled();
    }

    protected override BrinenoAgreementType AgreementType =>
        Utils.GetPreinstalledLicenseData(PreinstalledLicense, BrinenoAgreementType.Undefined, Utils.GetAgreementType);

    /// <summary>
    /// Falls back to the base licence info when no preinstalled licence data is available.
    /// </summary>
    protected override CheckInfo LicenseInfo =>
        Utils.GetPreinstalledLicenseData(PreinstalledLicense, base.LicenseInfo, licenseReference => licenseReference.LicenseInfo);

    protected override bool ShowAgreementIntroduction => _showAgreementIntroduction;

    protected override bool FindRegistration(out string accountId)
    {
        // Returns true whenever a registration account is found, even when it only opens the
        // licensing website; false means no registration exists.
        if (Services.UcpPreinstalledCredentialsRegistration.GetRegistrationAccountId(out accountId, out var showAgreementIntroduction) == ResultCode.sOk)
        {
            // Stored so ShowAgreementIntroduction reflects the latest registration lookup.
            _showAgreementIntroduction = showAgreementIntroduction;

            if (showAgreementIntroduction)
            {
                Trace.TraceInformation($"Found UCP preinstalled account {accountId}");
                StartRequest();
            }

            // В ТФУ сценарии MyK уже принят на этапе входа, иначе в Upsell с MyK
            else if (Services.IsTfuChatScenario())
            {
                Trace.TraceInformation($"Found UCP preinstalled account {accountId} without MyK acceptaince in TFU scenario");
                StartRequest();
            }
            else
            {
                Trace.TraceInformation($"Found UCP preinstalled account {accountId} without MyK acceptaince");
                // Without agreement acceptance outside the TFU scenario the request is not
                // started; the user is sent to the licensing website instead.
                ReportState(HybridLicensingState.OpenLicensingWebSiteRequest, this);
            }

            return true;
        }

        return false;
    }

    protected override ResultCode StartRegistration()
    {
        return Services.UcpPreinstalledCredentialsRegistration.StartRegistration();
    }

    protected override void DiscardRegistration(DiscardRegistrationReason reason)
    {
        // The registration is always discarded as not already finished (so Ucp is not unregistered), whatever the reason.
        Services.UcpPreinstalledCredentialsRegistration.DiscardRegistration(unregisterUcp: false);

        // Удаляем активационный код только в случае, если процесс регистрации был прерван по духой причине, которую нельзя определить.
        // Или в случае любой другой причины, которую не описали условия, что бы уникальные и повторные коды оставались в профиле после отмены сценария.
        if (reason == DiscardRegistrationReason.Unknown)
        {
            ClearPreinstalledCode();
        }
    }

    private void ClearPreinstalledCode()
    {
        // Clears the code only when one is present, so repeated calls do nothing extra.
        if (Services.PreinstalledCodeInfoProvider.IsPreinstalledCodeAvailable())
        {
            Trace.TraceInformation($"Clearing preinstalled activation code for account {AccountId}");
            Services.PreinstalledCodeWriter.ClearPreinstalledCode();
        }
    }
}
