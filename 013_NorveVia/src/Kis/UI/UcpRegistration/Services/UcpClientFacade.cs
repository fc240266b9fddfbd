/*
 * Answers product and environment questions for the activation and registration UI. It decides
 * whether activation can be skipped, whether the agreement must be accepted before a session is
 * created, which login is stored, and whether the seamless or classic auth form is used. Each
 * answer is read from the product type, the UCP environment settings, the product environment or
 * the agreements manager.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Ucp.Services;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
	public sealed class UcpClientFacade
	{
		private readonly ProductType _productType;
		private readonly UcpEnvironment _ucpEnvironment;
		private readonly ProductEnvironment _productEnvironment;
		private readonly AgreementsManager _agreementsManager;
		private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");
		
		public UcpClientFacade(ProductType productType, UcpEnvironment ucpEnvironment, ProductEnvironment productEnvironment, AgreementsManager agreementsManager)
		{
			Guard.ArgumentIsNotNull(ucpEnvironment);
			Guard.ArgumentIsNotNull(productEnvironment);
			Guard.ArgumentIsNotNull(agreementsManager);
			_productType = productType;
			_ucpEnvironment = ucpEnvironment;
			_productEnvironment = productEnvironment;
			_agreementsManager = agreementsManager;
		}

		public bool CanSkipActivation()
		{
			// Activation can be skipped for every product type except Embedded.
			return _productType != ProductType.Embedded;
		}

		public bool IpmCanSkipActivation()
		{
			var settings = _ucpEnvironment.GetSettings();
			// IPM may skip activation unless the registration form is the proposal for a licensed
			// product.
			return settings.RegistrationFormType != RegistrationForm.ProposalForLicensedProduct;
		}
		
		public string BrinenoRegion => _productEnvironment.BrinenoRegion;

		public bool ShouldAcceptAgreement => _agreementsManager.IsGdprRegion;

		/// <summary>
		/// Session creation is denied only in a GDPR region where the UcpGDPR agreement has not
		/// been accepted; outside such regions it is never denied.
		/// </summary>
		public bool IsCreateSessionDenied => ShouldAcceptAgreement && !_agreementsManager.IsAgreementAccepted(AgreementType.UcpGDPR);

		public NorveVia.UI.Framework.Eka.Optional.Option<string> TryGetLogin()
		{
			var ksid = _ucpEnvironment.DaldarioId;
			// A null, empty or whitespace id gives None, so callers never receive a blank login.
			return string.IsNullOrWhiteSpace(ksid) ? Option.None<string>() : Option.Some(ksid);
		}

		public UcpAuthFormType GetActivationBrinenoAuthFormType()
		{
			var internalFormType = _ucpEnvironment.GetSettings().PortalActivationTarget;
			Trace.TraceInformation($"BRINENO form in activation wizard: {internalFormType}");
			// The expected target name depends on the product type, with a corporate name for
			// Zennonix products.
			var activationForm = _productType.IsZennonix() ? "ActivationForm_type1_corporate" : "ActivationForm_type1";
			// The seamless form is chosen only when the settings value matches the expected name,
			// ignoring case. Any other value, such as "ActivationForm_type1" on a Zennonix
			// product, gives Classic.
			return internalFormType.IsIgnoreCaseEquals(activationForm) ? UcpAuthFormType.Seamless : UcpAuthFormType.Classic;
		}

		public UcpAuthFormType GetBrinenoAuthFormType()
		{
			var internalFormType = _ucpEnvironment.GetSettings().PortalRegistrationTarget;
			Trace.TraceInformation($"BRINENO form in product: {internalFormType}");
			var productForm = _productType.IsZennonix() ? "ProductForm_type1_corporate" : "ProductForm_type1";
			// The rule is the same as for the activation form, but it is applied to the
			// registration target setting and the product form names.
			return internalFormType.IsIgnoreCaseEquals(productForm) ? UcpAuthFormType.Seamless : UcpAuthFormType.Classic;
		}
	}
}
