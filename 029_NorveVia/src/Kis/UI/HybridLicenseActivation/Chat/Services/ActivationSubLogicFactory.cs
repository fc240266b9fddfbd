/*
 * Creates the sub-logic for the UCP registration step of hybrid activation. On each call, the
 * partner sign-on type from IPartnerSignOnManager decides between a web-based and a product-based
 * sub-logic. Each sub-logic is built by an injected delegate that receives the caller's handler,
 * host and interrupt confirmation. Only the web variant also gets the popup controller. The choice
 * is made again on every call and is never cached.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services;

/// <inheritdoc />
internal sealed class ActivationSubLogicFactory : IActivationSubLogicFactory
{
	/// <summary>
	/// Конструктор.
	/// </summary>
	/// <param name="productUcpRegistrationSubLogicFactory"> Фабрика продуктовых саб-логик регистрации УЦП. </param>
	/// <param name="webUcpRegistrationSubLogicFactory"> Фабрика вебовых саб-логик регистрации УЦП. </param>
	/// <param name="partnerSignOnManager"> Менеджер партнерских СО. </param>
	public ActivationSubLogicFactory(
		Func<IHybridActivationWaitingForUcpRegistrationHandler, IWizardViewModel, IConfirmChatInterrupt, ProductUcpRegistrationSubLogic> productUcpRegistrationSubLogicFactory,
		Func<IHybridActivationWaitingForUcpRegistrationHandler, IWizardViewModel, IConfirmChatInterrupt, IPopupController, WebUcpRegistrationSubLogic> webUcpRegistrationSubLogicFactory,
		IPartnerSignOnManager partnerSignOnManager)
	{
		Guard.ArgumentIsNotNull(productUcpRegistrationSubLogicFactory, nameof(productUcpRegistrationSubLogicFactory));
		Guard.ArgumentIsNotNull(webUcpRegistrationSubLogicFactory, nameof(webUcpRegistrationSubLogicFactory));
		Guard.ArgumentIsNotNull(partnerSignOnManager, nameof(partnerSignOnManager));

		_productUcpRegistrationSubLogicFactory = productUcpRegistrationSubLogicFactory;
		_webUcpRegistrationSubLogicFactory = webUcpRegistrationSubLogicFactory;
		_partnerSignOnManager = partnerSignOnManager;
		// The tracer logs under the "Chat" component for this instance.
		_tracer = ComponentTracer.Get("Chat", this);
	}


	/// <inheritdoc />
	public ISubLogic CreateUcpRegistrationSubLogic(
		IHybridActivationWaitingForUcpRegistrationHandler handler,
		IWizardViewModel host,
		IConfirmChatInterrupt confirmChatInterrupt,
		IPopupController popupController)
	{
		Guard.ArgumentIsNotNull(handler, nameof(handler));
		Guard.ArgumentIsNotNull(host, nameof(host));
		// popupController is not checked here; only the web branch receives it.
		Guard.ArgumentIsNotNull(confirmChatInterrupt, nameof(confirmChatInterrupt));

		// Read on every call, so a change in the sign-on type between calls switches the branch.
		var partnerSignOnType = _partnerSignOnManager.GetSignOnType();
		_tracer.TraceInformation($"Partner sign on type: {partnerSignOnType}");

		ISubLogic? logic;
		// When partner sign-on is enabled, registration goes through the web sub-logic. Otherwise
		// the product sub-logic is used.
		if (partnerSignOnType.IsPartnerSignOnEnabled())
		{
			_tracer.TraceInformation("Using web Ucp registration sub logic");
			logic = _webUcpRegistrationSubLogicFactory(handler, host, confirmChatInterrupt, popupController);
		}
		else
		{
			_tracer.TraceInformation("Using product Ucp registration sub logic");
			logic = _productUcpRegistrationSubLogicFactory(handler, host, confirmChatInterrupt);
		}

		// Checks that the chosen delegate produced an instance before returning it as ISubLogic.
		Guard.IsNotNull(logic, "Ucp registration sub logic is null");

		return logic;
	}


	/// <summary>
	/// The product delegate takes three arguments and the web delegate four. The extra argument is
	/// the popup controller.
	/// </summary>
	private readonly Func<IHybridActivationWaitingForUcpRegistrationHandler, IWizardViewModel, IConfirmChatInterrupt, ProductUcpRegistrationSubLogic> _productUcpRegistrationSubLogicFactory;
	private readonly Func<IHybridActivationWaitingForUcpRegistrationHandler, IWizardViewModel, IConfirmChatInterrupt, IPopupController, WebUcpRegistrationSubLogic> _webUcpRegistrationSubLogicFactory;
	private readonly IPartnerSignOnManager _partnerSignOnManager;
	private readonly ComponentTracer _tracer;
}
