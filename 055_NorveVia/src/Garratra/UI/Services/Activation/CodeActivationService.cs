/*
 * Activates a license from an activation code through the UCP account service, picks a path from
 * the current registration state, and reports the outcome through events. Activate stores the
 * code, starts a license-change wait and then either looks up the code's owner (for a registered
 * non-anonymous user) or registers by code, first logging out an anonymous registration if there
 * is one. The instance passes itself as the callback to every request it starts, so results come
 * back through its explicit interface methods and end in ActivationSuccess or ActivationFail,
 * which raise ActivationComplete. When the code belongs to an anonymous user or another account,
 * it raises DeanonymizeOnActivation or ActivationCodeAlreadyLinkedToAccountEvent instead, and the
 * UI continues with ProceedActivationDeanonymize, ProceedLoginByActivationCode,
 * ChangeToAnotherAccount or CancelLoginByActivationCode. Activate must run first, because those
 * later requests read the code it stores.
 */
using System;
using System.Threading.Tasks;

using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Activation
{
	/// <summary>
	/// Implements several native callback interfaces so that one instance can be handed to the
	/// facade, the requesters and the login context as their callback; the base receives a tracer
	/// for the code activation component, which is used through Tracer.
	/// </summary>
	public sealed class CodeActivationService : CallbackBase, IAddLicenseByActivationCodeCallback, IUnknownInterface, IGetLicenseByActivationCodeCallback, IUcpFacadeCallback, IDeanonymizationByAnonymousIdCallback, ILoginByActivationCodeCallback
	{
		/// <summary>
		/// Each dependency is null-checked by a Guard call before it is stored. Some are assigned
		/// in the same statement as the check and the rest afterwards, with the same effect.
		/// </summary>
		public CodeActivationService(
			IUcpFacade ucpFacade,
			IUcpClient ucpClient,
			ICodeActivationRequesterFactory codeActivationRequesterFactory,
			IMyDaldarioUnacceptorControl myDaldarioUnacceptorControl,
			UcpService ucpService,
			UcpLogoutWizardService ucpLogoutWizardService,
			LicenseStateService licenseStateService,
			KnownOtherAccountService knownOtherAccountService,
			FeatureFlagsProvider featureFlagsProvider,
			ITimesProvider timesProvider,
			ViewLauncher viewLauncher) :
			base(ComponentTracer.Get(TraceComponents.CodeActivation))
		{
			Guard.ArgumentIsNotNull(ucpFacade);
			Guard.ArgumentIsNotNull(ucpClient);
			Guard.ArgumentIsNotNull(codeActivationRequesterFactory);
			Guard.ArgumentIsNotNull(myDaldarioUnacceptorControl);
			Guard.ArgumentIsNotNull(ucpService);
			_ucpLogoutWizardService = Guard.EnsureArgumentIsNotNull(ucpLogoutWizardService);
			Guard.ArgumentIsNotNull(licenseStateService);
			_knownOtherAccountService = Guard.EnsureArgumentIsNotNull(knownOtherAccountService);
			_featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
			_timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);
			_viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

			_ucpFacade = ucpFacade;
			_ucpClient = ucpClient;
			_codeActivationRequesterFactory = codeActivationRequesterFactory;
			_myDaldarioUnacceptorControl = myDaldarioUnacceptorControl;
			_ucpService = ucpService;
			_licenseStateService = licenseStateService;
		}

		#region IUknownInterface implementation

		/// <summary>
		/// The result details are not inspected; reaching this callback counts as success.
		/// ActivationSuccess does not stop the license-change wait that Activate started.
		/// </summary>
		bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeComplete(AddLicenseByActivationCodeResult info)
		{
			ActivationSuccess();
			return true;
		}

		/// <summary>
		/// Only LicenseAlreadyUsedByAnonymous gets special handling; any other result goes straight
		/// to ActivationFail. If the current license is not anonymous, the wait is stopped and
		/// DeanonymizeOnActivation passes the anonymous owner's id so the UI can call
		/// ProceedActivationDeanonymize, and no ActivationComplete is raised. If the current
		/// license is itself anonymous, the result is rewritten: LicenseAlreadyUsedByAnonymous
		/// becomes LicenseUsedByAnotherUser before ConvertResultCode maps it.
		/// </summary>
		bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeError(int result, RequestError info)
		{
			var returnResult = result;
			if ((UcpResultCode)result == UcpResultCode.LicenseAlreadyUsedByAnonymous)
			{
				{
					if (!_ucpService.IsAnonymousLicense)
					{
						// info is required only on this path, because its AnonymousUserId is
						// forwarded in the event.
						Guard.ArgumentIsNotNull(info);
						Tracer.TraceInformation("Activation code already used by anonymous");
						_licenseStateService.StopWaitingForLicenseChange();
					
						DeanonymizeOnActivation?.Invoke(
							this, 
							new DeanonymizeOnActivationEventArgs(info.AnonymousUserId));
						return true;
					}
					Tracer.TraceInformation($"Received {UcpResultCode.LicenseAlreadyUsedByAnonymous} while activating code in anonymous account");
					returnResult = (int)UcpResultCode.LicenseUsedByAnotherUser;
				}
			}
			ActivationFail(returnResult);
			return true;
		}

		/// <summary>
		/// The follow-up runs on a task started with Task.Factory.StartNew, so the callback returns
		/// true without waiting for it. A failed lookup, or a successful lookup for a registered
		/// non-anonymous user whose code has no owner or is owned by that user, falls through to
		/// adding the license to the current account. Only a successful lookup for an anonymous
		/// session or a different owner starts the other-account query.
		/// </summary>
		bool IGetLicenseByActivationCodeCallback.OnRequestGetLicenseByActivationCodeComplete(int result, GetLicenseByActivationCodeResult info)
		{
			Task.Factory.StartNew(() =>
			{
				var code = (UcpResultCode)result;
				if (code != UcpResultCode.Success || !IsAnonymousOrOtherAccount(info))
				{
					RequestAddLicenseByCode();
				}
				else
				{
					Tracer.TraceInformation("Request other account");
					// The handler is subscribed before the request is made so that a completion
					// raised during RequestOtherAccount is still received.
					_knownOtherAccountService.KnownOtherAccountRequestComplete += OnKnownOtherAccountRequestComplete;
					_knownOtherAccountService.RequestOtherAccount(_activationCode);
				}
			});

			// Unsubscribes itself first, so one request produces one event. It then stores the
			// masked mail for the UI and raises an intermediate login event for the last known
			// other account, passing true and no login context, whereas
			// ActivationCodeAlreadyLinkedToAccount passes false and a context.
			void OnKnownOtherAccountRequestComplete(object sender, string maskedMail)
			{
				Tracer.TraceMethodInfo($"Other account masked mail = {maskedMail}");
				_knownOtherAccountService.KnownOtherAccountRequestComplete -= OnKnownOtherAccountRequestComplete;
				OtherAccountMaskedMail = maskedMail;

				Tracer.TraceInformation("BrinenoUserId this user is different by other account");
				ActivationCodeAlreadyLinkedToAccountEvent?.Invoke(
					this,
					ActivationCodeAlreadyLinkedToAccountEventArgs.CreateIntermediateLoginEventArgs(
						_knownOtherAccountService.LastKnownOtherAccount,
						true,
						null));
			}

			return true;
		}

		/// <summary>
		/// Registration by code ends the flow the same way as a successfully added license.
		/// </summary>
		bool IUcpFacadeCallback.RegistrationByActivationCodeSuccessfully()
		{
			ActivationSuccess();
			return true;
		}

		/// <summary>
		/// Set by Activate after the license-change wait has started and before any request is
		/// sent.
		/// </summary>
		public ActivationCodeSource LastActivationCodeSource { get; private set; }

		/// <summary>
		/// Written only by the other-account lookup; Activate does not clear it, so it keeps the
		/// value from an earlier activation.
		/// </summary>
		public string OtherAccountMaskedMail { get; private set; }

		/// <summary>
		/// A null code is rejected by the guard before any state changes. The wait is started
		/// before ActivateImpl sends anything, and each failure path stops it again through
		/// ActivationFail.
		/// </summary>
		public void Activate(string activationCode, ActivationScenario activationScenario, ActivationCodeSource activationCodeSource)
		{
			_activationCode = Guard.EnsureArgumentIsNotNull(activationCode);
			_activationScenario = activationScenario;

			_licenseStateService.WaitForLicenseChange();
			
			LastActivationCodeSource = activationCodeSource; 

			ActivateImpl();
		}

		/// <summary>
		/// Stops the wait and reports a finished login under the given account name instead of
		/// raising ActivationComplete.
		/// </summary>
		bool IUcpFacadeCallback.LoginToAnotherAccountByActivationCodeSuccessfully(string accountName)
		{
			_licenseStateService.StopWaitingForLicenseChange();
			Tracer.TraceInformation("Connected to existing brineno account due to code activation");

			ActivationCodeAlreadyLinkedToAccountEvent?.Invoke(
				this, 
				ActivationCodeAlreadyLinkedToAccountEventArgs.CreateFinishedLoginEventArgs(accountName));
			return true;
		}

		/// <summary>
		/// Carries either Success or a failure result mapped by ConvertResultCode.
		/// </summary>
		public event EventHandler<ActivationCompleteEventArgs> ActivationComplete;

		public event EventHandler ActivationCancel;

		public event EventHandler<DeanonymizeOnActivationEventArgs> DeanonymizeOnActivation;

		public event EventHandler<ActivationCodeAlreadyLinkedToAccountEventArgs> ActivationCodeAlreadyLinkedToAccountEvent;

		bool IUcpFacadeCallback.RegistrationFail(int result)
		{
			ActivationFail(result);
			return true;
		}

		/// <summary>
		/// The facade's context is passed on with false so the UI can hand it back to
		/// ProceedLoginByActivationCode. The license-change wait is left running.
		/// </summary>
		bool IUcpFacadeCallback.ActivationCodeAlreadyLinkedToAccount(string accountName, ILoginByCodeContext context)
		{
			Tracer.TraceInformation("Found existing brineno account linked to activation code");

			ActivationCodeAlreadyLinkedToAccountEvent?.Invoke(
				this, 
				ActivationCodeAlreadyLinkedToAccountEventArgs.CreateIntermediateLoginEventArgs(
					accountName, 
					false, 
					context));
			return true;
		}

		bool IDeanonymizationByAnonymousIdCallback.DeanonymizationSuccess()
		{
			ActivationSuccess();
			return true;
		}

		bool IDeanonymizationByAnonymousIdCallback.DeanonymizationFail(int result)
		{
			ActivationFail(result);
			return true;
		}

		bool ILoginByActivationCodeCallback.LoginByActivationCodeSuccessfully(string accountName)
		{
			ActivationSuccess();
			return true;
		}

		bool ILoginByActivationCodeCallback.LoginFail(int result)
		{
			ActivationFail(result);
			return true;
		}

		#endregion

		/// <summary>
		/// Restarts the license-change wait, which was stopped when DeanonymizeOnActivation was
		/// raised. If the facade returns anything other than sOk when starting, the activation
		/// fails at once; otherwise the outcome arrives through DeanonymizationSuccess or
		/// DeanonymizationFail.
		/// </summary>
		public void ProceedActivationDeanonymize(string anonymousUserId)
		{
			Tracer.TraceMethodCall();

			_licenseStateService.WaitForLicenseChange();
			var resultCode = _ucpFacade.ProcessDeanonymizationByAnonymousId(anonymousUserId, this);

			if (resultCode != ResultCode.sOk)
			{
				Tracer.TraceMethodError($"Failed to start with code = {resultCode}");
				ActivationFail((int)resultCode);
			}
		}

		/// <summary>
		/// Continues with the context taken from ActivationCodeAlreadyLinkedToAccount. Login
		/// results arrive through ILoginByActivationCodeCallback, and a failed start is passed as
		/// an int to ActivationFail.
		/// </summary>
		public void ProceedLoginByActivationCode(ILoginByCodeContext context)
		{
			Tracer.TraceMethodCall();

			var resultCode = context.Login(this);

			if (resultCode != ResultCode.sOk)
			{
				Tracer.TraceMethodError($"Failed to start with code = {resultCode}");
				ActivationFail((int)resultCode);
			}
		}

		public void ChangeToAnotherAccount()
		{
			Tracer.TraceMethodCall();

			// A repeated call during logout returns here, so OnLogoutFinished is not subscribed a
			// second time.
			if (_ucpLogoutWizardService.UcpLogoutWizardState == UcpLogoutWizardState.Progress)
			{
				Tracer.TraceInformation("Logout from code activation already in progress");
				return;
			}

			// When registered, the login view is shown only after logout succeeds; otherwise it is
			// shown immediately and the activation is cancelled.
			if (_ucpService.IsRegistered)
			{
				_ucpLogoutWizardService.UcpLogoutStateChangedEvent += OnLogoutFinished;
				_ucpLogoutWizardService.Logout();
			}
			else // logout by ucp ticket time expired (normal situation) 
			{
				_viewLauncher.ShowUcpLoginView();
				StopWaitingActivation();
			}
		}

		public void CancelLoginByActivationCode()
		{
			Tracer.TraceMethodCall();

			StopWaitingActivation();
		}

		/// <summary>
		/// Both cancel paths end here: the wait is stopped and ActivationCancel is raised, not
		/// ActivationComplete.
		/// </summary>
		private void StopWaitingActivation()
		{
			_licenseStateService.StopWaitingForLicenseChange();
			ActivationCancel?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// True when there is no registration at all or when the license is anonymous.
		/// </summary>
		private bool IsAnonymousAccount(GetLicenseByActivationCodeResult info)
		{
			return !_ucpService.IsRegistered || _ucpService.IsAnonymousLicense;
		}

		/// <summary>
		/// If TryParse fails it leaves Guid.Empty, and the guard then rejects it. Example: own id A
		/// with owner B gives true; owner A gives false; a missing owner becomes Guid.Empty and
		/// gives false.
		/// </summary>
		private bool IsOtherAccount(GetLicenseByActivationCodeResult info)
		{
			Guid.TryParse(_ucpService.UserId, out var selfBrinenoUserId);
			Guard.ArgumentIsNotEmptyGuid(selfBrinenoUserId);

			var otherBrinenoUserId = Guid.Empty;
			if (info.OwnerId.HasValue)
			{
				otherBrinenoUserId = info.OwnerId.Value;
			}

			Tracer.TraceMethodInfo($"{nameof(selfBrinenoUserId)}={selfBrinenoUserId}; {nameof(otherBrinenoUserId)}={otherBrinenoUserId}");
			return otherBrinenoUserId != Guid.Empty && selfBrinenoUserId != otherBrinenoUserId;
		}

		/// <summary>
		/// Checking anonymity first returns before IsOtherAccount parses and guards the user's own
		/// id.
		/// </summary>
		private bool IsAnonymousOrOtherAccount(GetLicenseByActivationCodeResult info)
		{
			if (IsAnonymousAccount(info))
			{
				Tracer.TraceInformation("Is not registered or anonimous");
				return true;
			}

			return IsOtherAccount(info);
		}

		/// <summary>
		/// An unregistered user registers directly. A user who is registered but not as a
		/// non-anonymous account is logged out first, and OnLogoutSucceededEvent registers once
		/// logout succeeds.
		/// </summary>
		private void RegisterAsNotAnonByCode()
		{
			if (!_ucpService.IsRegistered)
			{
				Tracer.TraceMethodInfo("Is not registered");
				RequestRegisterInUcpByCode();
			}
			else
			{
				Tracer.TraceMethodWarning("Is registered as anonymous. Unregistering anonymous account");
				_myDaldarioUnacceptorControl.SkipOnceUnregistered();

				_ucpLogoutWizardService.UcpLogoutStateChangedEvent += OnLogoutSucceededEvent;
				// If Logout returns false, the handler is removed again and the failure is
				// reported as BadRequest.
				if (!_ucpLogoutWizardService.Logout())
				{
					_ucpLogoutWizardService.UcpLogoutStateChangedEvent -= OnLogoutSucceededEvent;
					Tracer.TraceError("Error unregister anonymous account");
					ActivationFail((int)UcpResultCode.BadRequest);
				}
			}
		}

		private void RequestRegisterInUcpByCode()
		{
			Tracer.TraceInformation("User is unregistered, register anonymous account by activationCode");
			// The facade reports back through the IUcpFacadeCallback methods: registration success
			// or failure, an existing linked account, or a login to another account.
			var resultCode = _ucpFacade.RegisterInUcpByActivationCode(_activationCode, this);
			if (resultCode != ResultCode.sOk)
			{
				ActivationFail((int)resultCode);
			}
		}

		private void RequestAddLicenseByCode()
		{
			// A new requester is created for each call; its result arrives through
			// IAddLicenseByActivationCodeCallback.
			var requester = _codeActivationRequesterFactory.CreateCodeActivationRequester(_ucpClient);
			Guard.IsNotNull(requester, "ICodeActivationRequesterFactory returns null requester");

			Tracer.TraceInformation("Add brinenoUserId by activation code");
			requester.PerformRequest(
				new AddLicenseByActivationCodeParams
				{
					ActivationCode = _activationCode,
					IsOnlineServiceActivationCode = true,
				},
				this);
		}

		private bool IsRegisteredAsNotAnon()
		{
			return _ucpService.IsRegisteredAndNotAnonymous;
		}

		/// <summary>
		/// Only users registered as non-anonymous get the owner lookup; everyone else takes the
		/// registration path.
		/// </summary>
		private void ActivateImpl()
		{
			if (IsRegisteredAsNotAnon())
			{
				Tracer.TraceMethodInfo("Is registered as not anonymous account");

				var requester = _codeActivationRequesterFactory.CreateGetCodeActivationRequester(_ucpClient);
				Guard.IsNotNull(requester, "IGetLicenseByActivationCodeRequester returns null requester");

				Tracer.TraceMethodInfo("Request brinenoUserId (field OwnerId) by activation code");
				requester.PerformRequest(new GetLicenseByActivationCodeParams { ActivationCode = _activationCode }, this);
			}
			else
			{
				Tracer.TraceMethodInfo("Is not registered as not anonymous");
				RegisterAsNotAnonByCode();
			}
		}

		private void ActivationSuccess()
		{
			Tracer.TraceInformation("Activation successful");
			ActivationComplete?.Invoke(this, new ActivationCompleteEventArgs(CodeActivationResult.Success));
		}

		/// <summary>
		/// Stops the wait before mapping the code, so the service is no longer waiting when
		/// ActivationComplete is raised.
		/// </summary>
		private void ActivationFail(int result)
		{
			_licenseStateService.StopWaitingForLicenseChange();
			var codeResult = ConvertResultCode((UcpResultCode)result);

			Tracer.TraceInformation($"Activation failed. Code: {codeResult}");
			ActivationComplete?.Invoke(this, new ActivationCompleteEventArgs(codeResult));
		}

		/// <summary>
		/// Compares the code as an unsigned value. Several raw values map to the same result, and
		/// any value not listed, including ResultCode values from failed starts unless they match
		/// one, becomes Unknown.
		/// </summary>
		private CodeActivationResult ConvertResultCode(UcpResultCode resultCode)
		{
			switch ((uint)resultCode)
			{
				case 0xA0010005:
				case 0xA0010008:
				case 0xA0010009:
				case 0xA001000A:
				case 0xA001000B:
				case 0xA2CE0020:
					return CodeActivationResult.ConnectionProblem;

				case 0xA2CE0004:
				case 0xA2CE0044:
					return CodeActivationResult.NoSlotsForOnlineService;

				case 0xA2CE003A:
					return CodeActivationResult.ActivationCodeBlocked;

				case 0xA2CE003B:
					return CodeActivationResult.LicenseExpired;

				case 0xA2CE003C:
					return CodeActivationResult.LicenseIsTrialOrFree;

				case 0xA2CE003D:
					return CodeActivationResult.LicenseIsNotSuitableForOnlineService;

				case 0xA2CE003E:
					return CodeActivationResult.MaximumLicensesAmountReached;

				case 0xA2CE003F:
				case 0xA2CE0045:
					return CodeActivationResult.LicenseUsedByAnotherUser;

				case 0xA2CE0041:
					return CodeActivationResult.ActivationCodeIsInvalidFormat;

				case 0xA2CE0042:
					return CodeActivationResult.LicenseNotFound;

				case 0xA2CE0043:
					return CodeActivationResult.ActivationCodeIsAlreadyRegistered;

				case 0xA2CE004A:
					return CodeActivationResult.AccountBasedLicenseNotAllowedForAnonymousUse;

				default:
					return CodeActivationResult.Unknown;
			}
		}

		/// <summary>
		/// Progress states are ignored. The first final state unsubscribes this handler; only
		/// Succeeded shows the login view and cancels the activation, and any other final state
		/// raises nothing.
		/// </summary>
		private void OnLogoutFinished(object sender, DataEventArgs<UcpLogoutWizardState> eventArgs)
		{
			if (eventArgs.Value != UcpLogoutWizardState.Progress)
			{
				_ucpLogoutWizardService.UcpLogoutStateChangedEvent -= OnLogoutFinished;
				if (eventArgs.Value == UcpLogoutWizardState.Succeeded)
				{
					_viewLauncher.ShowUcpLoginView();
					StopWaitingActivation();
				}
			}
		}

		/// <summary>
		/// Progress is ignored here as well. The first final state unsubscribes, and only Succeeded
		/// continues to registration by code.
		/// </summary>
		private void OnLogoutSucceededEvent(object sender, DataEventArgs<UcpLogoutWizardState> eventArgs)
		{
			if (eventArgs.Value == UcpLogoutWizardState.Progress)
			{
				
			}
			else
			{
				Tracer.TraceMethodInfo($"state={eventArgs.Value}", nameof(RegisterAsNotAnonByCode));
				_ucpLogoutWizardService.UcpLogoutStateChangedEvent -= OnLogoutSucceededEvent;
				if (eventArgs.Value == UcpLogoutWizardState.Succeeded)
				{
					RequestRegisterInUcpByCode();
				}
			}
		}

		private ActivationScenario? _activationScenario;
		/// <summary>
		/// Set by Activate and read by the owner lookup, the add-license request, registration and
		/// the other-account query.
		/// </summary>
		private string _activationCode;

		private readonly IUcpFacade _ucpFacade;
		private readonly IUcpClient _ucpClient;
		private readonly ICodeActivationRequesterFactory _codeActivationRequesterFactory;
		private readonly IMyDaldarioUnacceptorControl _myDaldarioUnacceptorControl;
		private readonly UcpService _ucpService;
		private readonly UcpLogoutWizardService _ucpLogoutWizardService;
		private readonly LicenseStateService _licenseStateService;
		private readonly KnownOtherAccountService _knownOtherAccountService;
		private readonly FeatureFlagsProvider _featureFlagsProvider;
		private readonly ITimesProvider _timesProvider;
		private readonly ViewLauncher _viewLauncher;
	}

	/// <summary>
	/// Carries the anonymous owner's id from the error info so the UI can pass it to
	/// ProceedActivationDeanonymize.
	/// </summary>
	public sealed class DeanonymizeOnActivationEventArgs(string anonymousUserId) : EventArgs
	{
		public string AnonymousUserId { get; } = anonymousUserId;
	}
}
