/*
 * Builds agreement view models by resolving them from the Unity container with overrides that
 * inject the caller's handler and a product name. Each public method fixes the view model type and
 * the handler interface it is keyed by. The BRINENO method also adds an override for its agreement
 * type. When the caller passes no product name, the name from IProductNameProvider is used
 * instead.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
	public sealed class GdprAgreementFactory
	{
		public GdprAgreementFactory(IUnityContainer unityContainer, IProductNameProvider productNameProvider)
		{
			Guard.ArgumentIsNotNull(unityContainer, nameof(unityContainer));
			Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));

			_unityContainer = unityContainer;
			_productNameProvider = productNameProvider;
		}


		public GdprEulaAgreementViewModel CreateEula(IAgreementAcceptanceCommandsHandler handler, string productName = null)
		{
			return Create<GdprEulaAgreementViewModel, IAgreementAcceptanceCommandsHandler>(handler, productName);
		}

		public GdprDpdpAgreementViewModel CreateDpdp(IAgreementAcceptanceCommandsHandler handler, string productName = null)
		{
			return Create<GdprDpdpAgreementViewModel, IAgreementAcceptanceCommandsHandler>(handler, productName);
		}


		/// <summary>
		/// Only the BRINENO view model takes an agreement type, so it alone gets this extra override.
		/// </summary>
		public GdprBrinenoAgreementViewModel CreateBrineno(ISkippableAgreementAcceptanceCommandsHandler handler, BrinenoAgreementType brinenoAgreementType, string productName = null)
		{
			// This override goes in through the params array, so Create puts it ahead of the
			// handler and name overrides.
			var additionalOverrides = new ResolverOverride[] { new DependencyOverride<BrinenoAgreementType>(brinenoAgreementType) };

			return Create<GdprBrinenoAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler,
				productName,
				additionalOverrides);
		}


		public GdprKsnAgreementViewModel CreateKsn(ISkippableAgreementAcceptanceCommandsHandler handler, string productName = null)
		{
			return Create<GdprKsnAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler, productName);
		}


		public GdprMarketingAgreementViewModel CreateMarketing(ISkippableAgreementAcceptanceCommandsHandler handler, string productName = null)
		{
			return Create<GdprMarketingAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler, productName);
		}


		/// <summary>
		/// The handler override is keyed by THandler. The skippable variants therefore inject the
		/// handler as ISkippableAgreementAcceptanceCommandsHandler, which their view model
		/// constructors must request. The string override applies to every string dependency
		/// resolved for the view model, not only the product name parameter.
		/// </summary>
		private TViewModel Create<TViewModel, THandler>(THandler handler, string productName, params ResolverOverride[] resolverOverrides)
			where TViewModel : BaseGdprAgreementViewModel
			where THandler : IAgreementAcceptanceCommandsHandler
		{
			// The list starts with the caller's extra overrides, and the handler and name
			// overrides are appended after them.
			var overrides = new List<ResolverOverride>(resolverOverrides)
							{
								new DependencyOverride<THandler>(handler),
								new DependencyOverride<string>(GetProductName(productName))
							};

			return _unityContainer.Resolve<TViewModel>(overrides.ToArray());
		}

		private string GetProductName(string productName)
		{
			// Only null falls back to the provider; an empty string is kept. For example,
			// CreateKsn(handler) uses the provider's name, while CreateKsn(handler, "X") uses "X".
			return productName ?? _productNameProvider.GetProductName();
		}


		private readonly IUnityContainer _unityContainer;
		private readonly IProductNameProvider _productNameProvider;
	}
}
