/*
 * Runs a multi-step single sign-on flow: provider login, a user agreement, a profile-existence
 * check, optional profile creation, and registration by token. Each step stores its cancellable
 * callback and pending operation in Option fields and clears them when its callback fires. This
 * lets CancelSingleSignOn tear down whichever step is in flight, and _locker guards those changes.
 * Outcomes reach the caller through its IUcpSingleSignOnCallback, queued with Executers.InUiAsync,
 * and raw integer result codes are converted by IUcpResultCode. Nested controllers handed to the
 * caller re-enter the service to continue or cancel, and the _isCanceled flag makes later steps
 * return early after a cancel.
 */
namespace NorveVia.UI.Core.Ucp.Services;

using System;
using System.Threading.Tasks;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services.InternalServices;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using static NorveVia.UI.Core.Wrappers.WrapperExtensions;

/// <summary>
/// TResultCode is the caller's result-code type; every error passed outward is either a raw int
/// converted by _resultCode.Cast or the fixed _resultCode.SsoUnexpected value.
/// </summary>
public abstract class UcpSingleSignOnService<TResultCode>
    where TResultCode : struct
{
    /// <summary>
    /// All five dependencies are required; Initialize then sets all eight Option slots to None, so
    /// the first PerformSingleSignOn starts with nothing to cancel.
    /// </summary>
    public UcpSingleSignOnService(
        ISingleSignOnManager singleSignOnManager,
        IUcpAccountAccessor ucpAccountAccessor,
        IUcpRegistrationByTokenService registrationByTokenService,
        IUcpClientWrapper ucpClientWrapper,
        IUcpResultCode<TResultCode> resultCode)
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
    /// Returns as soon as the task is queued and the task is discarded, so a null callback or any
    /// other exception thrown by PerformSingleSignOn surfaces inside that task, not at this call.
    /// </summary>
    public void PerformSingleSignOnAsync(IdentityProviderId identityProviderId, IUcpSingleSignOnCallback<TResultCode> externalCallback)
    {
        _ = Task.Factory.StartNew(() => PerformSingleSignOn(identityProviderId, externalCallback));
    }

    /// <summary>
    /// Runs on the calling thread only until the provider login is started; every later outcome
    /// arrives through externalCallback on the UI executor.
    /// </summary>
    public void PerformSingleSignOn(IdentityProviderId identityProviderId, IUcpSingleSignOnCallback<TResultCode> externalCallback)
    {
        Guard.ArgumentIsNotNull(externalCallback, nameof(externalCallback));

        // Tears down any earlier flow first; the flag that CancelSingleSignOn just set to true is
        // then cleared so the new flow's later steps are not interrupted.
        CancelSingleSignOn();
        _isCanceled = false;
        Trace.TraceInformation($"SSO with {identityProviderId}");

        // Used when the login step ends either way: the finished session is disposed and both
        // slots are emptied, so a later cancel does not call CancelLogin on it.
        void LocalClearSingleSignOnSession()
        {
            lock (_locker)
            {
                _singleSignOnSession
                    .Do(s => s.Dispose());
                ResetSingleSignOnSession();
                ResetSingleSignOnCallback();
            }
        }

        // A token ends the login step; the controller carries identityProviderId and the token so
        // the caller can resume through CheckProfileExistence or stop through CancelSingleSignOn.
        void OnBrinenoAgreementRequested(string uisToken)
        {
            Guard.ArgumentIsNotNullOrEmpty(uisToken, nameof(uisToken));
            LocalClearSingleSignOnSession();
            var brinenoAgreementController = new SingleSignOnBrinenoAgreementController(identityProviderId, uisToken, this, externalCallback);
            Executers.InUiAsync(() => externalCallback.OnBrinenoAgreementRequested(brinenoAgreementController));
        }

        // The provider reports an int; it is converted to TResultCode before reaching the caller.
        void OnSingleSignOnError(int resultCode)
        {
            LocalClearSingleSignOnSession();
            Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
        }

        // The callback is stored before the login call so that a cancel arriving while the manager
        // call runs can still reach it.
        var singleSignOnCallback = new CancellableSingleSignOnCallback(OnBrinenoAgreementRequested, OnSingleSignOnError);
        _singleSignOnCallback = Option.FromReference(singleSignOnCallback);

        try
        {
            // For example IdentityProviderId.Google logs "Calling
            // ISingleSignOnManager.LoginWithGoogle" and keeps the returned session; a value with
            // no arm throws UnexpectedValueException, which the catch below reports as
            // SsoUnexpected.
            ISingleSignOnSession singleSignOnSession = identityProviderId switch
            {
                IdentityProviderId.Apple => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithApple),
                                                    () => _singleSignOnManager.LoginWithApple(singleSignOnCallback)),
                IdentityProviderId.Google => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithGoogle),
                                                    () => _singleSignOnManager.LoginWithGoogle(singleSignOnCallback)),
                IdentityProviderId.Facebook => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithFacebook),
                                                    () => _singleSignOnManager.LoginWithFacebook(singleSignOnCallback)),
                IdentityProviderId.Yandex => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithYandex),
                                                    () => _singleSignOnManager.LoginWithYandex(singleSignOnCallback)),
                IdentityProviderId.VK => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithVK),
                                                    () => _singleSignOnManager.LoginWithVK(singleSignOnCallback)),
                IdentityProviderId.UniversalAccountFlow => LogMethod(
                                                    nameof(_singleSignOnManager.LoginWithUniversalFlow),
                                                    () => _singleSignOnManager.LoginWithUniversalFlow(singleSignOnCallback)),
                _ => throw new UnexpectedValueException(identityProviderId, nameof(identityProviderId)),
            };
            // Only a session that was actually returned is stored; the return skips the catch
            // path.
            _singleSignOnSession = Option.FromReference(singleSignOnSession);
            return;

            // Declared after the return but callable above because local functions are visible
            // throughout their enclosing block.
            ISingleSignOnSession LogMethod(string methodName, Func<ISingleSignOnSession> methodInvoker)
            {
                Trace.TraceInformation($"Calling ISingleSignOnManager.{methodName}");
                return methodInvoker();
            }
        }
        catch (Exception e)
        {
            // Covers both exceptions from the manager and unmatched provider values; the caller
            // gets SsoUnexpected because no provider code exists here.
            Trace.TraceError($"Unable to get single sign on session: {e}");
            LocalClearSingleSignOnSession();
            Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.SsoUnexpected));
        }
    }

    /// <summary>
    /// Public entry and also the first step of PerformSingleSignOn and of both rejection paths; it
    /// notifies no external callback, it only cancels, disposes and empties every stored slot.
    /// </summary>
    public void CancelSingleSignOn()
    {
        Trace.TraceInformation("Try cancel SSO");

        lock (_locker)
        {
            // Set first, under the lock, so that any step checking the flag afterwards returns
            // early instead of starting new work.
            _isCanceled = true;

            // Each callback is cancelled before its operation, and each slot is reset right after,
            // so a second cancel finds nothing left to act on.
            _singleSignOnCallback
                .Do(c => c.Cancel());
            ResetSingleSignOnCallback();

            _singleSignOnSession
                .Do(s =>
                {
                    Trace.TraceInformation("Cancel ISingleSignOnSession");
                    // The login is cancelled before the session is disposed.
                    s.CancelLogin();
                    s.Dispose();
                });
            ResetSingleSignOnSession();

            _checkProfileExistenceCallback
                .Do(c => c.Cancel());
            ResetCheckProfileExistenceCallback();

            _checkProfileExistenceCancelableOperation
                .Do(c =>
                {
                    Trace.TraceInformation("Cancel CheckProfileExistenceAsync operation");
                    c.Cancel();
                });
            ResetCheckProfileExistenceCancelableOperation();

            _createProfileCallback
                .Do(c => c.Cancel());
            ResetCreateProfileCallback();

            _createProfileCancelableOperation
                .Do(c =>
                {
                    Trace.TraceInformation($"Cancel CreateProfileAsync operation");
                    c.Cancel();
                });
            ResetCreateProfileCancelableOperation();

            _registrationByTokenCallback
                .Do(c => c.Cancel());
            ResetRegistrationByTokenCallback();

            _registrationByTokenCancelableOperation
                .Do(c =>
                {
                    Trace.TraceInformation("Cancel Register operation");
                    c.Cancel();
                });
            ResetRegistrationByTokenCancelableOperation();
        }
    }

    /// <summary>
    /// Given to the caller when the provider asks for the agreement; it holds everything needed to
    /// continue from the received token.
    /// </summary>
    private sealed class SingleSignOnBrinenoAgreementController : ISingleSignOnBrinenoAgreementController
    {
        public SingleSignOnBrinenoAgreementController(
            IdentityProviderId identityProviderId,
            string uisToken,
            UcpSingleSignOnService<TResultCode> singleSignOnService,
            IUcpSingleSignOnCallback<TResultCode> externalCallback)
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
        /// The caller is told the token arrived, queued on the UI, while the profile check starts
        /// at once on the thread that accepted.
        /// </summary>
        public void OnAgreementAccepted()
        {
            Trace.TraceInformation("Brineno agreement accepted. Continue SSO");
            Executers.InUiAsync(() => _externalCallback.OnUisTokenReceived());
            _singleSignOnService.CheckProfileExistence(_identityProviderId, _uisToken, _externalCallback);
        }

        /// <summary>
        /// Rejection ends the whole flow; externalCallback receives no further call from this path.
        /// </summary>
        public void OnAgreementRejected()
        {
            Trace.TraceInformation("Brineno agreement rejected. Cancel SSO");
            _singleSignOnService.CancelSingleSignOn();
        }

        private readonly IdentityProviderId _identityProviderId;
        private readonly string _uisToken;
        private readonly UcpSingleSignOnService<TResultCode> _singleSignOnService;
        private readonly IUcpSingleSignOnCallback<TResultCode> _externalCallback;
    }

    /// <summary>
    /// Given to the caller only when the existence check reports NotFound; it carries the same
    /// token forward to CreateProfile.
    /// </summary>
    private sealed class SingleSignOnProfileCreateController : ISingleSignOnProfileCreateController
    {
        public SingleSignOnProfileCreateController(
            IdentityProviderId identityProviderId,
            string uisToken,
            UcpSingleSignOnService<TResultCode> singleSignOnService,
            IUcpSingleSignOnCallback<TResultCode> externalCallback)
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
        /// Profile data is required; the token and provider come from the stored fields.
        /// </summary>
        public void ContinueProfileCreation(UcpAccountRegistrationData profileData)
        {
            Guard.ArgumentIsNotNull(profileData, nameof(profileData));
            Trace.TraceInformation($"User continued profile creation. Continue SSO. {profileData}");
            _singleSignOnService.CreateProfile(_identityProviderId, _uisToken, profileData, _externalCallback);
        }

        public void CancelProfileCreation()
        {
            Trace.TraceInformation($"User canceled profile creation. Cancel SSO");
            _singleSignOnService.CancelSingleSignOn();
        }

        private readonly IdentityProviderId _identityProviderId;
        private readonly string _uisToken;
        private readonly UcpSingleSignOnService<TResultCode> _singleSignOnService;
        private readonly IUcpSingleSignOnCallback<TResultCode> _externalCallback;
    }

    /// <summary>
    /// Second server step: decides between registering an existing profile, offering profile
    /// creation, or reporting an error.
    /// </summary>
    private void CheckProfileExistence(IdentityProviderId identityProviderId, string uisToken, IUcpSingleSignOnCallback<TResultCode> externalCallback)
    {
        Trace.TraceInformation(
            $@"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(CheckProfileExistence)}(IdentityProviderId: {identityProviderId}, UisToken: {uisToken.ToSensitiveTracesRepresentation()})");

        // The flag is read without the lock; a cancel that lands after this check is handled by
        // the stored callback and operation being cancelled.
        if (_isCanceled)
        {
            Trace.TraceInformation("Interrupt UcpSingleSignOnService.CheckProfileExistence since SSO was canceled");
            return;
        }

        void LocalClearCheckProfileExistenceCallback()
        {
            lock (_locker)
            {
                ResetCheckProfileExistenceCallback();
                ResetCheckProfileExistenceCancelableOperation();
            }
        }

        // Success means a profile exists, so registration follows; failure with NotFound offers
        // creation, and any other code becomes an error. Both branches empty the two check slots
        // first so a later cancel skips this finished step.
        var checkProfileExistenceCallback = new CancellableProfileCompletionCallback(
            () =>
            {
                LocalClearCheckProfileExistenceCallback();
                RegisterByUisToken(identityProviderId, uisToken, externalCallback);
            },
            resultCode =>
            {
                LocalClearCheckProfileExistenceCallback();

                // Compared through _resultCode rather than ==, since TResultCode is only
                // constrained to struct.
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
        // Stored before the call starts so a cancel during the call can reach it.
        _checkProfileExistenceCallback = Option.FromReference(checkProfileExistenceCallback);

        Trace.TraceInformation("Calling IUcpAccountAccessor.CheckProfileExistenceAsync");
        ICancellable checkProfileExistenceCancelableOperation = _ucpAccountAccessor.CheckProfileExistenceAsync(uisToken, checkProfileExistenceCallback);
        // The handle is stored after the call returns, so a callback that already fired and
        // cleared the slot may find it filled again here.
        _checkProfileExistenceCancelableOperation = Option.FromReference(checkProfileExistenceCancelableOperation);
    }

    /// <summary>
    /// Runs when the caller continues creation; success leads to the same registration step as an
    /// existing profile.
    /// </summary>
    private void CreateProfile(
        IdentityProviderId identityProviderId,
        string uisToken,
        UcpAccountRegistrationData accountData,
        IUcpSingleSignOnCallback<TResultCode> externalCallback)
    {
        Trace.TraceInformation(
            $@"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(CreateProfile)}(IdentityProviderId: {identityProviderId}, UisToken: {uisToken.ToSensitiveTracesRepresentation()}, {accountData})");

        if (_isCanceled)
        {
            Trace.TraceInformation("Interrupt UcpSingleSignOnService.CreateProfile since SSO was canceled");
            return;
        }

        void LocalClearCreateProfileCallback()
        {
            lock (_locker)
            {
                ResetCreateProfileCallback();
                ResetCreateProfileCancelableOperation();
            }
        }

        // Unlike the existence check, every failure code here goes straight to OnError.
        var createProfileCallback = new CancellableProfileCompletionCallback(
            () =>
            {
                LocalClearCreateProfileCallback();
                RegisterByUisToken(identityProviderId, uisToken, externalCallback);
            },
            resultCode =>
            {
                LocalClearCreateProfileCallback();
                Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
            });
        _createProfileCallback = Option.FromReference(createProfileCallback);

        Trace.TraceInformation("Calling IUcpAccountAccessor.CreateProfileAsync");
        ICancellable createProfileCancelableOperation = _ucpAccountAccessor.CreateProfileAsync(uisToken, accountData, createProfileCallback);
        _createProfileCancelableOperation = Option.FromReference(createProfileCancelableOperation);
    }

    /// <summary>
    /// Final step, reached after the existence check or profile creation succeeds; success ends the
    /// flow with OnRegistered.
    /// </summary>
    private void RegisterByUisToken(IdentityProviderId identityProviderId, string uisToken, IUcpSingleSignOnCallback<TResultCode> externalCallback)
    {
        Trace.TraceInformation(
            $@"{nameof(UcpSingleSignOnService<TResultCode>)}.{nameof(RegisterByUisToken)}(IdentityProviderId: {identityProviderId}, UisToken: {uisToken.ToSensitiveTracesRepresentation()})");

        if (_isCanceled)
        {
            Trace.TraceInformation("Interrupt UcpSingleSignOnService.RegisterByUisToken since SSO was canceled");
            return;
        }

        // Captured by the clear method so the code after Register can tell whether a callback
        // already finished, possibly during the Register call itself.
        var completed = false;
        void LocalClearRegistrationByTokenCallback()
        {
            lock (_locker)
            {
                completed = true;
                ResetRegistrationByTokenCallback();
                ResetRegistrationByTokenCancelableOperation();
            }
        }

        // The third argument is the same clear method with no external notification, so that path
        // only empties the registration slots.
        var registrationByTokenCallback = new CancellableUcpRegistrationByTokenCallback(
            () =>
            {
                LocalClearRegistrationByTokenCallback();
                Executers.InUiAsync(() => externalCallback.OnRegistered());
            },
            resultCode =>
            {
                LocalClearRegistrationByTokenCallback();
                Executers.InUiAsync(() => externalCallback.OnError(identityProviderId, _resultCode.Cast(resultCode)));
            },
            LocalClearRegistrationByTokenCallback);
        _registrationByTokenCallback = Option.FromReference(registrationByTokenCallback);

        Trace.TraceInformation("Calling IUcpRegistrationByTokenService.Register");
        // The token is passed as the second argument and the first is an empty string.
        ICancellable registrationByTokenCancelableOperation = _registrationByTokenService.Register(string.Empty, uisToken, registrationByTokenCallback);
        Trace.TraceInformation("Calling IUcpClientWrapper.RequestAccountStatusUpdate");
        // Requested right after registration starts, before its result is known.
        _ucpClientWrapper.RequestAccountStatusUpdate();
        // A registration that already finished is not stored; one that a cancel missed is
        // cancelled here.
        lock (_locker)
        {
            // Checked under the same lock that sets completed, so the callback's clearing and this
            // store cannot interleave.
            if (!completed)
            {
                if (_isCanceled)
                {
                    registrationByTokenCancelableOperation.Cancel();
                }
                else
                {
                    _registrationByTokenCancelableOperation = Option.FromReference(registrationByTokenCancelableOperation);
                }
            }
        }
    }

    /// <summary>
    /// Called only from the constructor; it empties all eight slots in pairs of callback and
    /// operation.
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
    /// The only reset that takes the lock itself; calls made while the lock is already held
    /// re-enter it, since a C# lock is reentrant on the same thread.
    /// </summary>
    private void ResetSingleSignOnSession()
    {
        lock (_locker)
        {
            _singleSignOnSession = Option.None<ISingleSignOnSession>();
        }
    }

    private void ResetSingleSignOnCallback() => _singleSignOnCallback = Option.None<CancellableSingleSignOnCallback>();

    private void ResetCheckProfileExistenceCallback() => _checkProfileExistenceCallback = Option.None<CancellableProfileCompletionCallback>();

    private void ResetCheckProfileExistenceCancelableOperation() => _checkProfileExistenceCancelableOperation = Option.None<ICancellable>();

    private void ResetCreateProfileCallback() => _createProfileCallback = Option.None<CancellableProfileCompletionCallback>();

    private void ResetCreateProfileCancelableOperation() => _createProfileCancelableOperation = Option.None<ICancellable>();

    private void ResetRegistrationByTokenCallback() => _registrationByTokenCallback = Option.None<CancellableUcpRegistrationByTokenCallback>();

    private void ResetRegistrationByTokenCancelableOperation() => _registrationByTokenCancelableOperation = Option.None<ICancellable>();

    /// <summary>
    /// Static in a generic class, so each closed TResultCode type gets its own field, all obtained
    /// for the same trace component.
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

    /// <summary>
    /// True from any cancel until the next PerformSingleSignOn clears it; CheckProfileExistence,
    /// CreateProfile and RegisterByUisToken return early while it is set.
    /// </summary>
    private bool _isCanceled;

    /// <summary>
    /// Each pair below holds one step's callback and its pending operation; a slot is filled when
    /// its step starts and emptied when its callback fires or a cancel runs.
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
    private readonly IUcpResultCode<TResultCode> _resultCode;
    /// <summary>
    /// Guards the flag during cancellation and the slot resets made from callbacks and cancels,
    /// which can run on different threads.
    /// </summary>
    private readonly object _locker = new ();
}
