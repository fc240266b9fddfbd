/*
 * Maps each of the twelve listed UcpRegistrationType values one-to-one to a
 * UcpRegistrationScenario.
 */
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Extensions;

public static class UcpRegistrationExtensions
{
	public static UcpRegistrationScenario GetScenario(this UcpRegistrationType ucpRegistrationType)
	{
		// Any value not listed, including an undefined integer cast to the enum, throws
		// UnexpectedValueException rather than falling back to a default, so a new registration
		// type needs an arm here. For example, Free30Days yields FreeLicenseActivation30Days,
		// while Free yields FreeLicenseActivation.
		return ucpRegistrationType switch
		{
			UcpRegistrationType.ActivateByKey => UcpRegistrationScenario.ActivatingProductViaKey,
			UcpRegistrationType.TryAndBuy => UcpRegistrationScenario.TryAndBuyScenario,
			UcpRegistrationType.Free => UcpRegistrationScenario.FreeLicenseActivation,
			UcpRegistrationType.Free30Days => UcpRegistrationScenario.FreeLicenseActivation30Days,
			UcpRegistrationType.ActivateByCode => UcpRegistrationScenario.ActivatingProductViaCode,
			UcpRegistrationType.Purchase => UcpRegistrationScenario.ProductPurchase,
			UcpRegistrationType.TechnicalSupportDemo => UcpRegistrationScenario.TechnicalSupportDemoLicenseActivation,
			UcpRegistrationType.FastActivation => UcpRegistrationScenario.FastActivation,
			UcpRegistrationType.FastActivationAfterTrial => UcpRegistrationScenario.FastActivationAfterTrial,
			UcpRegistrationType.FastActivationAfterFree => UcpRegistrationScenario.FastActivationAfterFree,
			UcpRegistrationType.SubscriptionTransition => UcpRegistrationScenario.SubscriptionTransition,
			UcpRegistrationType.DirectRenewal => UcpRegistrationScenario.DirectRenewal,
			_ => throw new UnexpectedValueException(ucpRegistrationType, null, "ucpRegistrationType"),
		};
	}
}
