/*
 * Drives a single sign-on flow from an identity provider login through to account registration,
 * and reports each outcome through an external callback whose methods are posted to the UI with
 * Executers.InUiAsync. PerformSingleSignOn starts a provider login. The returned token passes
 * through an agreement controller, then a profile existence check, then optional profile creation
 * through a second controller, and finally registration by token. Each pending step keeps its
 * callback and its cancellable operation in Option fields guarded by _locker. CancelSingleSignOn
 * cancels and clears all of them and sets _isCanceled, which makes every later step return without
 * doing anything. A new PerformSingleSignOn first cancels any flow still in progress.
 */
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Threading.Tasks;
using NorveVia.UI.Core.Services.SingleSignOn;
using SharedStringExtensions = NorveVia.Platform.BL.Contracts.Ucp.Common.SharedStringExtensions;
using IdentityProviderId = NorveVia.UI.Core.Services.SingleSignOn.IdentityProviderId;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    /// <summary>
    /// Generic over the result code type; raw codes from the managers are converted to TResultCode
    /// through the injected IUcpResultCode before they reach the external callback.
    /// </summary>
    public abstract class UcpSingleSignOnService<TResultCode> where TResultCode: struct
    {
        /// <summary>
        /// Shared by all instances and by the nested controllers, which trace through it directly.
        /// </summary>
        private static readonly Framework.Log.ComponentTracer Trace = Framework.Log.ComponentTracer.Get(UI.Core.Log.CoreTraceComponents.UcpCallbacks);

        /// <summary>
        /// Guards the Option fields below. Completion handlers and CancelSingleSignOn both reset
        /// them, so every reset happens while holding this lock; C# lock is reentrant, so nested
        /// resets on the same thread do not deadlock.
        /// </summary>
        private readonly object _locker = new();
        /// <summary>
        /// Set by CancelSingleSignOn and cleared at the start of each PerformSingleSignOn.
        /// CheckProfileExistence, CreateProfile and RegisterByUisToken test it first and return
        /// early when it is set.
        /// </summary>
        private bool _isCanceled = false;
        /// <summary>
        /// Each pair of fields holds the callback and the cancellable operation of one step; None
        /// means that step is not pending. Completion handlers set their pair back to None so a
        /// later cancel does not touch a finished step.
        /// </summary>
        private Option<CancellableSingleSignOnCallback> _singleSignOnCallback;
        private Option<ISingleSignOnSession> _singleSignOnSession;
        private Option<CancellableProfileCompletionCallback> _checkProfileExistenceCallback;
        private Option<ICancellable> _checkProfileExistenceCancelableOperation;
        private Option<CancellableProfileCompletionCallback> _createProfileCallback;
        private Option<ICancellable> _createProfileCancelableOperation;
        private Option<CancellableUcpRegistrationByTokenCallback> _registrationByTokenCallback;
        private Option<ICancellable> _registrationByTokenCancelableOperation;

        private readonly ISingleSignOnManager _singleSignOnManager;
        private readonly IUcpAccountAccessor _ucpAccountAccessor;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;
        private readonly IUcpClientWrapper _ucpClientWrapper;
        /// <summary>
        /// Supplies Cast for raw codes plus the SsoUnexpected and NotFound values and the Equals
        /// comparison used in this class.
        /// </summary>
        private readonly UI.Core.Ucp.IUcpResultCode<TResultCode> _resultCode;

        /// <summary>
        /// All five dependencies are required; Initialize then sets every Option field to None.
        /// </summary>
        public UcpSingleSignOnService(ISingleSignOnManager singleSignOnManager, IUcpAccountAccessor ucpAccountAccessor, IUcpRegistrationByTokenService registrationByTokenService, IUcpClientWrapper ucpClientWrapper, UI.Core.Ucp.IUcpResultCode<TResultCode> resultCode)
        {
            Guard.ArgumentIsNotNull(singleSignOnManager, nameof(singleSignOnManager));
            Guard.ArgumentIsNotNull(ucpAccountAccessor, nameof(ucpAccountAccessor));
            Guard.ArgumentIsNotNull(registrationByTokenService, nameof(registrationByTokenService));
            Guard.ArgumentIsNotNull(ucpClientWrapper, nameof(ucpClientWrapper));
            Guard.ArgumentIsNotNull(resultCode, nameof(resultCode));

            _singleSignOnManager = singleSignOnManager;
            _ucpAccountAccessor = ucpAccountAccessor;
            _registrationByTokenService = registrationByTokenService;
            _ucpClientWrapper = ucpClientWrapper;
            _resultCode = resultCode;
            Initialize();
        }

        /// <summary>
        /// Runs the synchronous method on a task from Task.Factory.StartNew. The task completes
        /// once the login has been started, not when the flow ends; outcomes arrive only through
        /// externalCallback.
        /// </summary>
        public Task PerformSingleSignOnAsync(IdentityProviderId identityProviderId, IUcpSingleSignOnCallback<TResultCode> externalCallback)
        {
            var asyncOperation = Task.Factory.StartNew(() => PerformSingleSignOn(identityProviderId, externalCallback));
            return asyncOperation;
        }

        /// <summary>
        /// Starts a new flow. Any earlier flow is cancelled first, then the provider login is begun
        /// with a cancellable callback. Errors, including a failure to start the login, are
        /// reported as OnError rather than thrown, except a null externalCallback.
        /// </summary>
        public void PerformSingleSignOn(IdentityProviderId identityProviderId, IUcpSingleSignOnCallback<TResultCode> externalCallback)
        {
            Guard.ArgumentIsNotNull(externalCallback, nameof(externalCallback));

            // Cancelling first closes any previous session and cancels its pending steps; the flag
            // is cleared afterwards so the steps of this new flow are allowed to run.
            CancelSingleSignOn();

            _isCanceled = false;

            Trace.TraceInformation($"SSO with {identityProviderId}");

            // Used by both login outcomes and by the catch block. It disposes the provider session
            // and clears the session and login callback fields under the lock.
            void ReleaseSingleSignOnSession()
            {
                lock (_locker)
                {
                    _singleSignOnSession.Do(s => s.Dispose());
                    ResetSingleSignOnSession();
                    ResetSingleSignOnCallback();
                }
            }

            var singleSignOnCallback = new CancellableSingleSignOnCallback(
                (uisToken) => {
                    Guard.ArgumentIsNotNullOrEmpty(uisToken, nameof(uisToken));

                    ReleaseSingleSignOnSession();

                    var brinenoAgreementController = new SingleSignOnBrinenoAgreementController(identityProviderId, uisToken, this, externalCallback);
                    Executers.InUiAsync(() => externalCallback.OnBrinenoAgreementRequested(brinenoAgreementController));
                },
                (resultCode) =>
                {
                    // Failure path: the session is released and the raw code is converted for the
                    // external callback.
                    ReleaseSingleSignOnSession();

                    Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
                });
            // Stored before the manager call so that a cancel arriving while the login is being
            // started can still cancel this callback.
            _singleSignOnCallback = Option.FromReference(singleSignOnCallback);

            try
            {
                ISingleSignOnSession singleSignOnSession;
                // Each provider value maps to one manager login method. Any other value throws
                // UnexpectedValueException, which the catch below turns into an SsoUnexpected
                // error.
                switch (identityProviderId)
                {
                    case IdentityProviderId.Apple:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithApple");
                        singleSignOnSession = _singleSignOnManager.LoginWithApple(singleSignOnCallback);
                        break;
                    case IdentityProviderId.Google:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithGoogle");
                        singleSignOnSession = _singleSignOnManager.LoginWithGoogle(singleSignOnCallback);
                        break;
                    case IdentityProviderId.Facebook:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithFacebook");
                        singleSignOnSession = _singleSignOnManager.LoginWithFacebook(singleSignOnCallback);
                        break;
                    case IdentityProviderId.Yandex:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithYandex");
                        singleSignOnSession = _singleSignOnManager.LoginWithYandex(singleSignOnCallback);
                        break;
                    case IdentityProviderId.VK:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithVK");
                        singleSignOnSession = _singleSignOnManager.LoginWithVK(singleSignOnCallback);
                        break;
                    case IdentityProviderId.WeChat:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithWeChat");
                        singleSignOnSession = _singleSignOnManager.LoginWithWeChat(singleSignOnCallback);
                        break;
                    case IdentityProviderId.Weibo:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithWeibo");
                        singleSignOnSession = _singleSignOnManager.LoginWithWeibo(singleSignOnCallback);
                        break;
                    case IdentityProviderId.UniversalFlow:
                        Trace.TraceInformation("Calling ISingleSignOnManager.LoginWithUniversalFlow");
                        singleSignOnSession = _singleSignOnManager.LoginWithUniversalFlow(singleSignOnCallback);
                        break;
                    default:
                        throw new UnexpectedValueException(identityProviderId);
                }
                // The session is stored only after the manager returns it; a cancel before this
                // point finds no session to stop.
                _singleSignOnSession = Option.FromReference(singleSignOnSession);
            }
            catch (Exception e)
            {
                // Any exception from the manager or the switch ends the flow here: the session
                // fields are cleared and SsoUnexpected is posted to the UI instead of rethrowing.
                Trace.TraceError($"Unable to get single sign on session: {e}");
                ReleaseSingleSignOnSession();
                Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.SsoUnexpected));
                return;
            }
        }

        /// <summary>
        /// Cancels whatever step is pending and clears all eight Option fields in one locked block.
        /// For the session, CancelLogin is called before Dispose. Option.Do acts only on a present
        /// value, so calling this with nothing pending just sets the flag. It is called by
        /// PerformSingleSignOn and by the reject and cancel paths of both controllers.
        /// </summary>
        public void CancelSingleSignOn()
        {
            Trace.TraceInformation("Try cancel SSO");
            lock (_locker)
            {
                _isCanceled = true;

                _singleSignOnCallback.Do(c => c.Cancel());
                ResetSingleSignOnCallback();

                _singleSignOnSession.Do(s =>
                    {
                        Trace.TraceInformation("Cancel ISingleSignOnSession");
                        s.CancelLogin();
                        s.Dispose();
                    }
                );
                ResetSingleSignOnSession();

                _checkProfileExistenceCallback.Do(c => c.Cancel());
                ResetCheckProfileExistenceCallback();

                _checkProfileExistenceCancelableOperation.Do(c => {
                    Trace.TraceInformation("Cancel CheckProfileExistenceAsync operation");
                    c.Cancel();
                });
                ResetCheckProfileExistenceCancelableOperation();

                _createProfileCallback.Do(c => c.Cancel());
                ResetCreateProfileCallback();

                _createProfileCancelableOperation.Do(c =>
                {
                    Trace.TraceInformation("Cancel CreateProfileAsync operation");
                    c.Cancel();
                });
                ResetCreateProfileCancelableOperation();

                _registrationByTokenCallback.Do(c => c.Cancel());
                ResetRegistrationByTokenCallback();

                _registrationByTokenCancelableOperation.Do(c =>
                {
                    Trace.TraceInformation("Cancel Register operation");
                    c.Cancel();
                });
                ResetRegistrationByTokenCancelableOperation();
            }
        }

        /// <summary>
        /// Puts every Option field into the None state; used only from the constructor, before any
        /// other thread can see the instance.
        /// </summary>
        private void Initialize()
        {
            ResetSingleSignOnCallback();
            ResetSingleSignOnSession();
            ResetCheckProfileExistenceCallback();
            ResetCheckProfileExistenceCancelableOperation();
            ResetCreateProfileCallback();
            ResetCreateProfileCancelableOperation();
            ResetRegistrationByTokenCallback();
            ResetRegistrationByTokenCancelableOperation();
        }

        /// <summary>
        /// Reached from OnAgreementAccepted. On success it goes on to RegisterByUisToken. A
        /// NotFound result hands a profile create controller to the UI, and any other code ends the
        /// flow with OnError.
        /// </summary>
        private void CheckProfileExistence(IdentityProviderId identityProviderId, string uisToken, IUcpSingleSignOnCallback<TResultCode> externalCallback)
        {
            // The token is traced through ToSensitiveTracesRepresentation instead of being written
            // out directly.
            Trace.TraceInformation($"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(CheckProfileExistence)}(IdentityProviderId: {identityProviderId}, UisToken: {SharedStringExtensions.ToSensitiveTracesRepresentation(uisToken)})");

            if (_isCanceled)
            {
                Trace.TraceInformation("Interrupt UcpSingleSignOnService.CheckProfileExistence since SSO was canceled");
                return;
            }

            var respondCallback = new CancellableProfileCompletionCallback(
                () =>
                {
                    // Both handlers clear this step's fields under the lock before continuing, so
                    // the next step starts with no stale entry that a cancel would act on.
                    lock (_locker)
                    {
                        ResetCheckProfileExistenceCallback();
                        ResetCheckProfileExistenceCancelableOperation();
                    }

                    RegisterByUisToken(identityProviderId, uisToken, externalCallback);
                }, 
                (resultCode) =>
                {
                    lock (_locker)
                    {
                        ResetCheckProfileExistenceCallback();
                        ResetCheckProfileExistenceCancelableOperation();
                    }

                    // NotFound is not an error: it means the user must supply profile data, so the
                    // flow pauses until the controller is continued or cancelled.
                    if (_resultCode.Equals(resultCode, _resultCode.NotFound))
                    {
                        var profileCreateController = new SingleSignOnProfileCreateController(identityProviderId, uisToken, this, externalCallback);
                        Executers.InUiAsync(() => externalCallback.OnProfileCreateRequested(identityProviderId, profileCreateController));
                    }
                    else
                    {
                        Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
                    }
                });
            // The callback is stored before the call and the operation after it, so a cancel
            // always finds at least the callback to cancel.
            _checkProfileExistenceCallback = Option.FromReference(respondCallback);

            Trace.TraceInformation("Calling IUcpAccountAccessor.CheckProfileExistenceAsync");
            var operation = _ucpAccountAccessor.CheckProfileExistenceAsync(uisToken, respondCallback);
            _checkProfileExistenceCancelableOperation = Option.FromReference(operation);
        }

        /// <summary>
        /// Reached from ContinueProfileCreation with the data the user entered. Success leads to
        /// RegisterByUisToken. Every failure code goes to OnError, and no retry is made here.
        /// </summary>
        private void CreateProfile(IdentityProviderId identityProviderId, string uisToken, UcpAccountRegistrationData accountData, IUcpSingleSignOnCallback<TResultCode> externalCallback)
        {
            Trace.TraceInformation($"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(CreateProfile)}(IdentityProviderId: {identityProviderId}, UisToken: {SharedStringExtensions.ToSensitiveTracesRepresentation(uisToken)}, {accountData})");

            if (_isCanceled)
            {
                Trace.TraceInformation("Interrupt UcpSingleSignOnService.CreateProfile since SSO was canceled");
                return;
            }

            var respondCallback = new CancellableProfileCompletionCallback(
                () =>
                {
                    lock (_locker)
                    {
                        ResetCreateProfileCallback();
                        ResetCreateProfileCancelableOperation();
                    }

                    RegisterByUisToken(identityProviderId, uisToken, externalCallback);
                },
                (resultCode) =>
                {
                    lock (_locker)
                    {
                        ResetCreateProfileCallback();
                        ResetCreateProfileCancelableOperation();
                    }

                    Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
                });
            _createProfileCallback = Option.FromReference(respondCallback);

            Trace.TraceInformation("Calling IUcpAccountAccessor.CreateProfileAsync");
            var operation = _ucpAccountAccessor.CreateProfileAsync(uisToken, accountData, respondCallback);
            _createProfileCancelableOperation = Option.FromReference(operation);
        }

        /// <summary>
        /// The last step of the flow. Success posts OnRegistered and failure posts OnError with the
        /// converted code. The third handler only clears state and notifies no one.
        /// </summary>
        private void RegisterByUisToken(IdentityProviderId identityProviderId, string uisToken, IUcpSingleSignOnCallback<TResultCode> externalCallback)
        {
            Trace.TraceInformation($"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(RegisterByUisToken)}(IdentityProviderId: {identityProviderId}, UisToken: {SharedStringExtensions.ToSensitiveTracesRepresentation(uisToken)})");

            if (_isCanceled)
            {
                Trace.TraceInformation("Interrupt UcpSingleSignOnService.RegisterByUisToken since SSO was canceled");
                return;
            }

            // Set under the lock by any of the three handlers and read in the locked block below.
            // For example, if Register invokes the success handler before it returns, completed is
            // already true and the finished operation is never stored.
            var completed = false;
            var respondCallback = new CancellableUcpRegistrationByTokenCallback(
                () =>
                {
                    lock (_locker)
                    {
                        completed = true;
                        ResetRegistrationByTokenCallback();
                        ResetRegistrationByTokenCancelableOperation();
                    }

                    Executers.InUiAsync(() => externalCallback.OnRegistered());
                },
                (resultCode) =>
                {
                    lock (_locker)
                    {
                        completed = true;
                        ResetRegistrationByTokenCallback();
                        ResetRegistrationByTokenCancelableOperation();
                    }

                    Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
                }, 
                () =>
                {
                    lock (_locker)
                    {
                        completed = true;
                        ResetRegistrationByTokenCallback();
                        ResetRegistrationByTokenCancelableOperation();
                    }
                });
            _registrationByTokenCallback = Option.FromReference(respondCallback);

            Trace.TraceInformation("Calling IUcpRegistrationByTokenService.Register");
            // The registration operation is stored only after RequestAccountStatusUpdate returns.
            // If Register completes synchronously, the finished operation is not stored; if a
            // cancel came before it is stored, the operation is cancelled below instead.
            var operation = _registrationByTokenService.Register(String.Empty, uisToken, respondCallback);

            Trace.TraceInformation($"Calling {nameof(IUcpClientWrapper)}.{nameof(IUcpClientWrapper.RequestAccountStatusUpdate)}");
            // Called right after Register on every path, without waiting for the registration
            // result.
            _ucpClientWrapper.RequestAccountStatusUpdate();

            // Decides what to do with the operation once both calls have returned. A completed
            // operation is dropped; a cancel that came meanwhile, which found nothing stored to
            // cancel, is applied here; otherwise the operation is kept for a later cancel.
            lock (_locker)
            {
                if (!completed)
                {
                    if (_isCanceled)
                    {
                        operation.Cancel();
                    }
                    else
                    {
                        _registrationByTokenCancelableOperation = Option.FromReference(operation);
                    }
                }
            }

        }

        /// <summary>
        /// Takes the lock itself, unlike the other resets, so it can be called on its own; inside
        /// ReleaseSingleSignOnSession the reentrant lock makes the nested acquisition harmless.
        /// </summary>
        private void ResetSingleSignOnSession()
        {
            lock (_locker)
            {
                _singleSignOnSession = Option.None<ISingleSignOnSession>();
            }
        }

        /// <summary>
        /// These resets do not lock: every caller already holds _locker, apart from Initialize,
        /// which runs in the constructor.
        /// </summary>
        private void ResetSingleSignOnCallback() => _singleSignOnCallback = Option.None<CancellableSingleSignOnCallback>();

        private void ResetCheckProfileExistenceCallback() => _checkProfileExistenceCallback = Option.None<CancellableProfileCompletionCallback>();

        private void ResetCheckProfileExistenceCancelableOperation() => _checkProfileExistenceCancelableOperation = Option.None<ICancellable>();

        private void ResetCreateProfileCallback() => _createProfileCallback = Option.None<CancellableProfileCompletionCallback>();

        private void ResetCreateProfileCancelableOperation() => _createProfileCancelableOperation = Option.None<ICancellable>();

        private void ResetRegistrationByTokenCallback() => _registrationByTokenCallback = Option.None<CancellableUcpRegistrationByTokenCallback>();

        private void ResetRegistrationByTokenCancelableOperation() => _registrationByTokenCancelableOperation = Option.None<ICancellable>();

        /// <summary>
        /// Given to the UI through OnBrinenoAgreementRequested. It carries the token and the
        /// provider, so accepting resumes the flow at the profile check, and rejecting cancels the
        /// whole flow.
        /// </summary>
        private sealed class SingleSignOnBrinenoAgreementController : ISingleSignOnBrinenoAgreementController
        {
            private readonly IdentityProviderId _identityProviderId;
            private readonly string _uisToken;
            private readonly UcpSingleSignOnService<TResultCode> _singleSignOnService;
            private readonly IUcpSingleSignOnCallback<TResultCode> _externalCallback;

            public SingleSignOnBrinenoAgreementController(IdentityProviderId identityProviderId, string uisToken, UcpSingleSignOnService<TResultCode> singleSignOnService, IUcpSingleSignOnCallback<TResultCode> externalCallback)
            {
                Guard.ArgumentIsNotNullOrEmpty(uisToken, nameof(uisToken));
                Guard.ArgumentIsNotNull(singleSignOnService, nameof(singleSignOnService));
                Guard.ArgumentIsNotNull(externalCallback, nameof(externalCallback));

                _identityProviderId = identityProviderId;
                _uisToken = uisToken;
                _singleSignOnService = singleSignOnService;
                _externalCallback = externalCallback;
            }

            public void OnAgreementAccepted()
            {
                Trace.TraceInformation("Brineno agreement accepted. Continue SSO");
                // The UI notice is only posted, while the profile check starts at once on the
                // caller's thread. If the flow was cancelled meanwhile, the notice is still
                // posted, but CheckProfileExistence returns early.
                Executers.InUiAsync(() => _externalCallback.OnUisTokenReceived());
                _singleSignOnService.CheckProfileExistence(_identityProviderId, _uisToken, _externalCallback);
            }

            public void OnAgreementRejected()
            {
                Trace.TraceInformation("Brineno agreement rejected. Cancel SSO");
                _singleSignOnService.CancelSingleSignOn();
            }
        }

        /// <summary>
        /// Given to the UI through OnProfileCreateRequested after a NotFound profile check.
        /// Continuing sends the entered data to CreateProfile; cancelling ends the whole flow.
        /// </summary>
        private sealed class SingleSignOnProfileCreateController : ISingleSignOnProfileCreateController
        {
            private readonly IdentityProviderId _identityProviderId;
            private readonly string _uisToken;
            private readonly UcpSingleSignOnService<TResultCode> _singleSignOnService;
            private readonly IUcpSingleSignOnCallback<TResultCode> _externalCallback;

            public SingleSignOnProfileCreateController(IdentityProviderId identityProviderId, string uisToken, UcpSingleSignOnService<TResultCode> singleSignOnService, IUcpSingleSignOnCallback<TResultCode> externalCallback)
            {
                Guard.ArgumentIsNotNullOrEmpty(uisToken, nameof(uisToken));
                Guard.ArgumentIsNotNull(singleSignOnService, nameof(singleSignOnService));
                Guard.ArgumentIsNotNull(externalCallback, nameof(externalCallback));

                _identityProviderId = identityProviderId;
                _uisToken = uisToken;
                _singleSignOnService = singleSignOnService;
                _externalCallback = externalCallback;
            }

            /// <summary>
            /// Null data is rejected here. A call made after the flow was cancelled reaches
            /// CreateProfile, which returns early.
            /// </summary>
            public void ContinueProfileCreation(UcpAccountRegistrationData profileData)
            {
                Guard.ArgumentIsNotNull(profileData, nameof(profileData));

                Trace.TraceInformation($"User continued profile creation. Continue SSO. {profileData}");
                _singleSignOnService.CreateProfile(_identityProviderId, _uisToken, profileData, _externalCallback);
            }

            public void CancelProfileCreation()
            {
                Trace.TraceInformation("User canceled profile creation. Cancel SSO");
                _singleSignOnService.CancelSingleSignOn();
            }
        }
    }
}
