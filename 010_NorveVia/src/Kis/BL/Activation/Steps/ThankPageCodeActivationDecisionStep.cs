/*
 * Offers activation variants for a resolved license and, once the user confirms, chooses where the
 * scenario goes next. Execute stores the reference and reports ShowActivationVariants with itself
 * as the confirm handler. GetLicenseInfo, Confirm and Discard then all act on that stored
 * reference. Confirm routes by whether the license is account based and whether UCP is connected.
 * For a connected account-based license it also compares the UCP owner id with the thank-page
 * email before binding.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Если в ответ на предложения ПО предложить оплату с оплаченным профилем и предлагаем ThankPage, необходимо получить соответствие ThankPage email
/// </summary>
internal sealed class ThankPageCodeActivationDecisionStep : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>, IHybridActivationConfirmLicenseActivationHandler
{
    /// <summary>
    /// Placeholder until Execute runs; the handler methods read this field.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public required IScenarioStep<IResolvedLicenseReference> ConnectToUcpAccountBased { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> ConnectedNonAccountBased { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> NoConnectionNonAccountBased { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> BindLicenseToUcpAccount { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> ConnectedCheckMaskedEmail { get; set; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        _licenseReference = licenseReference;

        ReportState(HybridLicensingState.ShowActivationVariants, this);
    }

    CheckInfo IHybridActivationConfirmLicenseActivationHandler.GetLicenseInfo() => _licenseReference.LicenseInfo;

    bool IHybridActivationConfirmLicenseActivationHandler.Confirm()
    {
        // пользователь подтвердил к использованию через этот пункт меню. Если поменяется его мнение, потом новую покупку запихаем автоматом и надо будет реконнект сделать
        _licenseReference.ChangeTierConfirmationNeeded = false;

        // Non-account-based licenses skip the account checks and branch only on the connection
        // state.
        if (!_licenseReference.LicenseInfo.IsAccountBased())
        {
            Controller.ExecuteStep(Services.IsConnectedToUcp() ? ConnectedNonAccountBased : NoConnectionNonAccountBased, _licenseReference);
            return true;
        }

        if (!Services.IsConnectedToUcp())
        {
            Controller.ExecuteStep(ConnectToUcpAccountBased, _licenseReference);
            return true;
        }

        // The email comparison runs only when the owner id is unmasked and a thank-page email
        // exists; in every other case binding goes ahead directly.
        if (IsTrustedConnection() && HasThankPageEmail())
        {
            var maskedEmail = string.Empty;

            // The owner id is read again here; IsTrustedConnection has already found it non-empty
            // and free of asterisks.
            Services.UcpClient.GetUcpOwnerId(ref maskedEmail);

            // ThankPageInfo has a value here because HasThankPageEmail returned true. The
            // comparison is ordinal and case-sensitive, so ids that differ only in letter case
            // also lead to the masked-email check instead of binding.
            if (maskedEmail != ExecutionContext.ThankPageInfo!.Value.Email)
            {
                Controller.ExecuteStep(ConnectedCheckMaskedEmail, _licenseReference);
                return true;
            }
        }

        Controller.ExecuteStep(BindLicenseToUcpAccount, _licenseReference);
        return true;
    }

    bool IHybridActivationConfirmLicenseActivationHandler.Discard()
    {
        // Discard leaves the scenario where it is and returns false.
        return false;
    }

    private bool IsTrustedConnection()
    {
        var maskedOwnerId = string.Empty;

        Services.UcpClient.GetUcpOwnerId(ref maskedOwnerId);

        // An empty id fails, and an id containing '*' counts as masked, so neither is treated as a
        // trusted connection.
        return maskedOwnerId.IsNotNullOrEmpty() && !maskedOwnerId.Contains("*");
    }

    private bool HasThankPageEmail()
    {
        return ExecutionContext.ThankPageInfo.HasValue && !string.IsNullOrEmpty(ExecutionContext.ThankPageInfo.Value.Email);
    }
}
