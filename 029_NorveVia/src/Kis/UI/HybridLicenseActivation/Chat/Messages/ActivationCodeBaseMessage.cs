/*
 * Base chat message for the wizard step that waits for the user to type an activation code. The
 * constructor reads the prefilled code, the activation flags and, when partner sign-on is off, the
 * email from the handler. From these it works out which options appear: login, trial, the purchase
 * panel and the message variant. Its commands then pass the user's choice back to the same
 * handler. Setting ActivationCode reclassifies the code and refreshes the button type, the
 * validation state and CouldActivate together. The purchase scenario is loaded or created in the
 * constructor, tagged in OnActivate and released in OnDeactivate.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.LicenseActivation.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Ucp.Services.Activation;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public abstract class ActivationCodeBaseMessage : LicenseActivationMessageItem<IHybridActivationWaitingForActivationCodeHandler>
{
	/// <summary>
	/// Variant of the code-entry message. The base constructor picks only among AddCodeToMyK,
	/// DefaultConnectedToUcp and DefaultNotConnectedToUcp; MessageType is virtual, so derived
	/// messages can report the other values.
	/// </summary>
	public enum ActivationCodeMessageType
	{
		DefaultNotConnectedToUcp,
		DefaultConnectedToUcp,
		AddCodeToMyK,
		NoLicense,
		NoLicenseFree,
		NoLicensePartnerSignOn,
		NoLicenseForSwitch
	}

	private string _activationCode;
	/// <summary>
	/// Cached classifier result for _activationCode; the ActivationCode setter keeps both fields in
	/// step.
	/// </summary>
	private ActivationCodeCategory _activationCodeCategory;
	private readonly IActivationCodeClassifier _codeClassifier;
	private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
	/// <summary>
	/// Also the can-execute condition of ActivateCommercialCommand, so the activate button stays
	/// disabled until the code has a valid length and the classifier has not rejected it.
	/// </summary>
	public bool CouldActivate => ActivationCodeChecker.IsCodeLengthValid(_activationCode) &&
	                             !IsActivationCodeValidationFailed;

	public bool IsLoginAvailable { get; }
	public bool IsTrialActivationAvailable { get; }
	public bool IsBackCommandAvailable => BackCommand != null;
	public bool IsDefaultEmail { get; }
	public string Email { get; }

	public string ActivationCode {
		get {
			return _activationCode;
		}
		set {
			// Skips reclassifying and re-raising notifications when a binding writes back the same
			// value.
			if (value == _activationCode) return;

			_activationCode = value;
			// The classifier runs on every change, including partial codes, but its result is
			// traced only once the length is valid.
			_activationCodeCategory = _codeClassifier.ClassifyActivationCode(_activationCode);
			if (ActivationCodeChecker.IsCodeLengthValid(value))
			{
				Tracer.TraceInformation($"Action for the code: {_activationCodeCategory}");
			}
			// Every property derived from the code or its category is refreshed here;
			// CouldActivate depends on both the length and the category.
			RaisePropertyChanged("ActivateButtonType");
			RaisePropertyChanged("IsActivationCodeValidationFailed");
			RaisePropertyChanged("ActivationCode");
			RaisePropertyChanged("CouldActivate");
		}
	}

	public virtual ActivationCodeMessageType MessageType { get; }

	public virtual ActivateButtonType ActivateButtonType
	{
		get
		{
			ActivateButtonType result;
			switch (ActivationScenario)
			{
			case ActivationScenarioType.AddCodeToMyK:
				result = ActivateButtonType.AddCodeToMyK;
				break;
			default:
				result = ActivateButtonType.Activate;
				break;
			}

			return result;
		}
	}

	public bool IsActivationCodeValidationFailed {
		get {
			// Codes that are too short never count as failed, so no error shows while the user is
			// still typing; an empty code gives false.
			if (ActivationCodeChecker.IsCodeLengthValid(_activationCode))
			{
				return _activationCodeCategory is ActivationCodeCategory.Invalid or ActivationCodeCategory.Unknown;
			}

			return false;
		}
	}

	public ActivationFlags ActivationFlags { get; }
	public bool IsPurchasePanelHidden { get; }

	/// <summary>
	/// Asked of the handler on every read rather than cached.
	/// </summary>
	public BackActionType BackActionType => Handler.GetBackActionType();

	public ICommand ActivateCommercialCommand { get; }
	public ICommand ActivateTrialCommand { get; }
	public ICommand ActivationCodeHintCommand { get; }
	public ICommand LoginCommand { get; }
	public virtual ICommand BackCommand { get; }

	public PriceButtonViewModel PurchaseButton { get; }

	protected ActivationCodeBaseMessage(IHybridActivationWaitingForActivationCodeHandler handler,
		IWizardViewModel wizardViewModel, IPurchaseUrlProvider purchaseUrlProvider,
		IOpenUrlService openUrlService, IPartnerSignOnManager partnerSignOnManager,
		ProductUrlProvider productUrlProvider, IRebrandingParameters rebrandingParameters,
		ProductEnvironment productEnvironment, IActivationCodeClassifier codeClassifier,
		PurchaseButtonFactory purchaseButtonFactory, PurchaseScenario purchaseScenario,
		PurchaseScenarioHolder purchaseScenarioHolder, ValidatorsFactory validatorsFactory)
		: base(handler, wizardViewModel)
	{
		// With BackCommand null, IsBackCommandAvailable is false unless a derived message
		// overrides BackCommand.
		BackCommand = null;
		Guard.ArgumentIsNotNull(openUrlService, null, "openUrlService");
		Guard.ArgumentIsNotNull(partnerSignOnManager, null, "partnerSignOnManager");
		Guard.ArgumentIsNotNull(productUrlProvider, null, "productUrlProvider");
		Guard.ArgumentIsNotNull(rebrandingParameters, null, "rebrandingParameters");
		Guard.ArgumentIsNotNull(productEnvironment, null, "productEnvironment");
		Guard.ArgumentIsNotNull(codeClassifier, null, "codeClassifier");
		Guard.ArgumentIsNotNull(purchaseButtonFactory, null, "purchaseButtonFactory");
		Guard.ArgumentIsNotNull(purchaseScenario, null, "purchaseScenario");
		Guard.ArgumentIsNotNull(purchaseUrlProvider, null, "purchaseUrlProvider");
		UrlValidatorBuilder urlValidatorBuilder = Guard.EnsureArgumentIsNotNull(validatorsFactory, null, "validatorsFactory").Url();
		_codeClassifier = codeClassifier;
		_purchaseScenarioHolder = purchaseScenarioHolder;
		_purchaseScenarioHolder.LoadOrCreateScenario(purchaseScenario, "ActivationCodeInputWindow");
		// Goes through the property setter, so the prefilled code is classified and notified at
		// once; this needs _codeClassifier assigned first.
		ActivationCode = Handler.GetUserCode();
		ActivationFlags = Handler.GetParameters();
		// Login is offered only when the UseUcp flag is set and rebranding does not hide the
		// connect button.
		IsLoginAvailable = ActivationFlags.HasFlag(ActivationFlags.UseUcp) && !rebrandingParameters.HideLicenseManagerConnectToBrinenoButton;
		IsTrialActivationAvailable = !rebrandingParameters.ShouldHideTrialActivationLink && ActivationFlags.HasFlag(ActivationFlags.TrialAvailable);
		// Tells the purchase link lookup that the request comes from the activation wizard and
		// which concrete message type made it.
		PurchaseActionParams purchaseActionParams = new PurchaseActionParams
		{
			ActionType = PurchaseAction.ActivationWizard,
			ActionItem = GetType().Name
		};
		// The panel is hidden when the scenario is EvaluationExpired or AddCodeToMyK, when
		// rebranding hides the purchase offer, when the Switch flag is set, or when no purchase
		// link is available.
		IsPurchasePanelHidden = !((!ActivationScenario.In(ActivationScenarioType.EvaluationExpired, ActivationScenarioType.AddCodeToMyK)) && !rebrandingParameters.ShouldHidePurchaseOffer && !ActivationFlags.HasFlag(ActivationFlags.IsSwitch)) || purchaseUrlProvider.GetPurchaseAction(purchaseActionParams).GetType() == PurchaseLinkType.Unknown;
		bool flag = ActivationFlags.HasFlag(ActivationFlags.CanRegister);
		// AddCodeToMyK always gives AddCodeToMyK; otherwise the CanRegister flag picks the
		// connected or not-connected variant.
		MessageType = ((ActivationScenario == ActivationScenarioType.AddCodeToMyK) ? ActivationCodeMessageType.AddCodeToMyK : (flag ? ActivationCodeMessageType.DefaultConnectedToUcp : ActivationCodeMessageType.DefaultNotConnectedToUcp));
		// When partner sign-on is enabled the email is not read, so Email stays null and
		// IsDefaultEmail stays false.
		if (!partnerSignOnManager.GetSignOnType().IsPartnerSignOnEnabled())
		{
			// Starts empty; the handler fills it through the ref parameter.
			string text = string.Empty;
			handler.GetEmail(ref text);
			var (email, isDefaultEmail) = text.GetOwnerIdOrDefault();
			Email = email;
			IsDefaultEmail = isDefaultEmail;
		}
		// The code itself is not logged, only its length, through GetActivationCodeTrace.
		Tracer.TraceInformation(
			$"UserCode: {GetActivationCodeTrace()}; ActivationScenario: {ActivationScenario}; IsTrialActivationAvailable: {IsTrialActivationAvailable}; IsLoginAvailable: {IsLoginAvailable}; IsPurchasePanelHidden: {IsPurchasePanelHidden}; ActivationFlags: {ActivationFlags}");
		ActivationCodeHintCommand = new NavigateExternalCommand(delegate {
			WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.ActivationCodeHint(GetType().Name));
		});
		// Sends the current ActivationCode to the handler and is enabled only while CouldActivate
		// is true.
		ActivateCommercialCommand = new ObservableCommand(() => {
			Tracer.TraceInformation($"Activate with activation code: {GetActivationCodeTrace()}");
			Handler.Activate(ActivationCode);
		}, () => CouldActivate);
		ActivateTrialCommand = new ObservableCommand(() => {
			Tracer.TraceInformation("ActivateTrial");
			Handler.ActivateTrial();
		}, () => IsTrialActivationAvailable);
		LoginCommand = new ObservableCommand(() => {
			Tracer.TraceInformation("SwitchToWaitingForUcpRegistering");
			Handler.SwitchToWaitingForUcpRegistering();
		}, () => IsLoginAvailable);
		// When the panel is hidden, PurchaseButton stays null.
		if (!IsPurchasePanelHidden)
			PurchaseButton = purchaseButtonFactory.CreateButtonFromActivationWizard<PriceButtonViewModel>(GetType().Name, _purchaseScenarioHolder.CurrentScenario);
	}

	protected override void OnActivate()
	{
		base.OnActivate();
		// Relies on the scenario loaded in the constructor not having been released yet.
		_purchaseScenarioHolder.CurrentScenario.AddViewTag("ActivationCodeInputPage");
	}

	protected override void OnDeactivate()
	{
		// The scenario is released before base deactivation runs.
		_purchaseScenarioHolder.ReleaseScenario();
		base.OnDeactivate();
	}

	/// <summary>
	/// For example, a 20-character code gives "length: 20", and a null or empty code gives "no
	/// code".
	/// </summary>
	private string GetActivationCodeTrace() => string.IsNullOrEmpty(ActivationCode) ? "no code" : $"length: {ActivationCode.Length}";
}
