/*
 * Chooses the next step for an activation-code license from two facts, whether UCP is connected
 * now and whether the resolved key is account based, and runs it with the same license reference.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// This step just branches further.
/// </summary>
/// <inheritdoc cref="ScenarioStepBase"/>
/// <inheritdoc cref="IScenarioStep{TScenarioStepArgs}"/>
internal sealed class SelectUcpConnectionForActivationCodeStep :
    ScenarioStepBase,
    IScenarioStep<IResolvedLicenseReference>
{
    /// <summary>
    /// All four targets are required, so each branch of the switch below has a step to run.
    /// </summary>
    public required IScenarioStep<IResolvedLicenseReference> ConnectToUcpAccountBased { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> ConnectToUcpNonAccountBased { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> AlreadyConnectedNonAccountBased { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> BindLicenseToUcpAccount { get; set; }

    /// <inheritdoc />
    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        var isConnected = Services.IsConnectedToUcp();
        // The account-based flag is read from the key info after casting LicenseInfo to CheckInfo.
        var isAccountBased = ((CheckInfo)licenseReference.LicenseInfo).KeyInfo.IsAccountBased;

        // The four tuples cover every combination, so the switch is exhaustive; e.g. connected
        // with a non-account-based key leads to AlreadyConnectedNonAccountBased.
        var nextStep = (isConnected, isAccountBased) switch
        {
            (isConnected: true, isAccountBased: true) => BindLicenseToUcpAccount,
            (isConnected: true, isAccountBased: false) => AlreadyConnectedNonAccountBased,
            (isConnected: false, isAccountBased: true) => ConnectToUcpAccountBased,
            (isConnected: false, isAccountBased: false) => ConnectToUcpNonAccountBased,
        };

        Controller.ExecuteStep(nextStep, licenseReference);
    }
}
