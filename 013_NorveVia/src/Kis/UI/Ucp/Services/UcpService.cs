/*
 * Wraps a native UCP client for the UI. It relays the client's status, failure and confirmation
 * callbacks as .NET events and forwards registration, cancel and unregister commands. The
 * constructor checks service availability once. If the service is available, it resolves the lazy
 * dependencies and subscribes to native events. Otherwise the client fields stay null, every
 * command becomes a no-op or returns false, and the owner id is fixed to an empty string. The
 * owner id is fetched from the client on first read and cached; the cache is cleared when
 * registration is lost and replaced when the client reports a new owner. Most native callbacks are
 * marshalled to the UI thread through Executers.InUiAsync, but connection-status and owner-id
 * changes are raised on the thread that delivers them.
 */
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ServicesXmpp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Password;
using System;
using System.Collections.Generic;
using UcpResultCode = NorveVia.Platform.NativeInterop.Enums.Ucp.UcpResultCode;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.Services
{
    public sealed class UcpService : IUcpClientWrapper
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");
        private readonly IUcpConnectionStatusService _ucpConnectionStatusService;
        private readonly IUcpClient _ucpClient;
        private readonly UcpConnectionStatusEventSubscription _connectionStatusHandler;
        private readonly UcpAccountStatusEventSubscription _accountStatusHandler;
        private readonly UcpOwnerIdChangedEventSubscription _ucpOwnerIdChangedHandler;
        private readonly IUcpEnvironment _ucpEnvironment;
        private readonly Lazy<IPasswordAllowanceChecker> _passwordAllowanceChecker;
        private XmppClientEvents _xmppClientsEvents;
        private readonly IXmppClientEventsSubscription _xmppClientEventsSubscription;

        /// <summary>
        /// Every event here starts with an EmptyDelegate.For handler and is raised directly,
        /// without a null check on subscribers.
        /// </summary>
        public event DataEventHandler<UcpConnectionStatus> ConnectionStatusChanged = EmptyDelegate.For<DataEventHandler<UcpConnectionStatus>>();

        public event DataEventHandler<UcpResultCode> RegistrationFailed = EmptyDelegate.For<DataEventHandler<UcpResultCode>>();

        public event DataEventHandler<UcpResultCode> AccountCreationFailed = EmptyDelegate.For<DataEventHandler<UcpResultCode>>();

        public event DataEventHandler<string> AccountChanged = EmptyDelegate.For<DataEventHandler<string>>();

        public event EventHandler AccountActivationStatusChanged = EmptyDelegate.For<EventHandler>();

        public event EventHandler ConnectAvailabilityChanged = EmptyDelegate.For<EventHandler>();

        public event DataEventHandler<RegistrationConfirmationState> RegistrationConfirmationStateChanged = EmptyDelegate.For<DataEventHandler<RegistrationConfirmationState>>();

        /// <summary>
        /// Null means "not fetched yet" and triggers a client call in OwnerId; an empty string
        /// means "no account" and is returned as is.
        /// </summary>
        private string? _ownerId = null;

        private UcpConnectionStatus? _ucpConnectionStatus = null;

        /// <summary>
        /// Struct id of InstallationConfirmed, used in SubscribeEvents to receive the XMPP messages
        /// that raise RegistrationConfirmationStateChanged.
        /// </summary>
        private readonly uint _messageId = EkaStructId.Get<InstallationConfirmed>();

        public UcpService(
            IUcpConnectionStatusService ucpConnectionStatusService,
            IUcpServiceAvailabilityChecker ucpAvailabilityChecker,
            Lazy<IUcpClient> ucpClientProvider,
            Lazy<UcpAccountStatusEventSubscription> ucpAccountStatusSubscriptionProvider,
            Lazy<UcpOwnerIdChangedEventSubscription> ucpOwnerIdChangedEventSubscriptionProvider,
            Lazy<IUcpEnvironment> ucpEnvironmentProvider,
            Lazy<IPasswordAllowanceChecker> passwordAllowanceChecker,
            Lazy<IXmppClientEventsSubscription> xmppClientEventsSubscription)
        {
            Guard.ArgumentIsNotNull(ucpConnectionStatusService);
            Guard.ArgumentIsNotNull(ucpAvailabilityChecker);
            Guard.ArgumentIsNotNull(ucpClientProvider);
            Guard.ArgumentIsNotNull(ucpEnvironmentProvider);
            Guard.ArgumentIsNotNull(ucpAccountStatusSubscriptionProvider);
            Guard.ArgumentIsNotNull(ucpOwnerIdChangedEventSubscriptionProvider);
            Guard.ArgumentIsNotNull(passwordAllowanceChecker);
            Guard.ArgumentIsNotNull(xmppClientEventsSubscription);

            _ucpConnectionStatusService = ucpConnectionStatusService;
            // When the status leaves the registered state and a client exists, the cached owner id is
            // cleared so the next OwnerId read asks the client again instead of returning a stale account.
            _ucpConnectionStatusService.ConnectionStatusChanged += (object _, DataEventArgs<UcpConnectionStatus> args) =>
            {
                if (!args.Value.IsRegistered() && _ucpClient != null)
                {
                    _ownerId = null;
                }
                ConnectionStatusChanged(this, args);
            };

            // The lazy providers are only evaluated in this branch, so no native client or
            // subscription objects are created when the service is unavailable; the fields stay
            // null and each public member checks for that.
            if (ucpAvailabilityChecker.IsServiceAvailable)
            {
                _ucpClient = ucpClientProvider.Value;
                _accountStatusHandler = ucpAccountStatusSubscriptionProvider.Value;
                _ucpOwnerIdChangedHandler = ucpOwnerIdChangedEventSubscriptionProvider.Value;
                _ucpEnvironment = ucpEnvironmentProvider.Value;
                _passwordAllowanceChecker = passwordAllowanceChecker;
                _xmppClientEventsSubscription = xmppClientEventsSubscription.Value;

                SubscribeEvents();
            }
            else
            {
                // Empty rather than null, so the OwnerId getter returns at once and never reaches
                // the guard on the missing client.
                _ownerId = string.Empty;
                _ucpConnectionStatus = UcpConnectionStatus.Unregistered;
            }
        }

        public UcpConnectionStatus UcpConnectionStatus => _ucpConnectionStatusService.ConnectionStatus;

        public bool IsRegistered => UcpConnectionStatus.IsRegistered();

        public string OwnerId
        {
            get
            {
                // First read with the client returning 0 caches the id; a non-zero result leaves
                // the cache null, returns an empty string, and the next read tries the client
                // again.
                if (_ownerId == null)
                {
                    string ownerId = string.Empty;
                    Guard.ArgumentIsNotNull(_ucpClient);
                    if (_ucpClient.GetUcpOwnerId(ref ownerId) == 0)
                    {
                        Trace.TraceInformation($"Login {ownerId.ToSensitiveTracesRepresentation()} successfully received");
                        _ownerId = ownerId;
                    }
                    else
                    {
                        Trace.TraceWarning("Failed to get owner id through GetUcpOwnerId");
                    }
                }
                return _ownerId ?? string.Empty;
            }
        }

        public UcpResultCode UcpResultCode { get; private set; }

        public RegistrationConfirmationState GetConfirmationState()
        {
            // Starts as Error so both a missing client (the null-conditional call yields null,
            // then false) and a failed query report Error.
            RegistrationConfirmationState state = RegistrationConfirmationState.Error;
            if (_ucpClient?.GetConfirmationState(ref state) ?? false)
            {
                return state;
            }

            return RegistrationConfirmationState.Error;
        }

        public void RequestAccountStatusUpdate()
        {
            if (_ucpClient != null)
            {
                Trace.TraceInformation("Start RequestAccountStatusUpdate");
                _ucpClient.RequestAccountStatusUpdate();
            }
        }

        public bool IsConnectionAllowed
        {
            get
            {
                // Allowed only when the environment exists, its settings can be read, and the
                // portal URL is non-blank. The form must also be Zalsalio, or an activation target must
                // be set. Only then does IsUcpEnabled decide; every other path yields false.
                return _ucpEnvironment != null && _ucpEnvironment.TryGetSettings()
                    .If(settings => !string.IsNullOrWhiteSpace(_ucpEnvironment.BrinenoPortalUrl) &&
                    (settings.RegistrationFormType == RegistrationForm.Zalsalio ||
                    !string.IsNullOrWhiteSpace(settings.PortalActivationTarget)))
                    .LiftToNullable(s => s.IsUcpEnabled)
                    .GetValueOrDefault();
            }
        }

        public bool TryStartRegistrationByToken(string daldarioId, string token)
        {
            // The token must be non-null and non-empty; daldarioId is not checked here.
            Guard.ArgumentIsNotNull(token);
            Guard.Argument(token.Length > 0);

            // Registration by token only starts from the unregistered status; any other status is
            // refused with a warning and false.
            if (!UcpConnectionStatus.IsUnregistered())
            {
                Trace.TraceWarning($"Cannot start registration by token due connection status {UcpConnectionStatus}");
                return false;
            }

            if (_ucpClient == null || _ucpEnvironment == null)
            {
                return false;
            }

            Trace.TraceInformation($"Registration by token started (" +
                $"id: {daldarioId.ToSensitiveTracesRepresentation()}," +
                $"token: {token.ToSensitiveTracesRepresentation()})");

            // True only means the request was sent; success or failure arrives later through
            // RegistrationFailed, AccountCreationFailed or the status events. The id is stored on
            // the environment after the request is issued.
            _ucpClient.RegisterByUisToken(daldarioId, token);
            _ucpEnvironment.DaldarioId = daldarioId;

            return true;
        }

        public void Cancel()
        {
            if (_ucpClient != null)
            {
                Trace.TraceInformation("Cancel connection");
                _ucpClient.CancelRegistration();
            }
        }

        /// <summary>
        /// Returns false only when no client exists; the outcome of unregistering is reported
        /// through connection status events.
        /// </summary>
        public bool Unregister()
        {
            if (_ucpClient == null)
            {
                return false;
            }

            Trace.TraceInformation("Unregistration started");
            _ucpClient.Unregister();
            return true;
        }

        private void SubscribeEvents()
        {
            // Reached only from the constructor's available branch, after all these fields have
            // been assigned.
            Guard.ArgumentIsNotNull(_accountStatusHandler);
            Guard.ArgumentIsNotNull(_ucpOwnerIdChangedHandler);
            Guard.ArgumentIsNotNull(_ucpEnvironment);
            Guard.ArgumentIsNotNull(_xmppClientEventsSubscription);

            Trace.TraceInformation("Subscribe to connection events");

            _accountStatusHandler.OnAccountCreationFailedEvent += OnAccountCreationFailed;
            _accountStatusHandler.OnRegistrationFailedEvent += OnRegistrationFailed;
            _accountStatusHandler.OnAccountStatusChangedEvent += OnAccountStatusChanged;

            _ucpOwnerIdChangedHandler.OnUcpOwnerIdChangedEvent += OnUcpOwnerIdChanged;

            // Settings changes carry no data; listeners re-read IsConnectionAllowed to learn the
            // new availability.
            _ucpEnvironment.SettingsChanged += (o, a) => ConnectAvailabilityChanged(this, EventArgs.Empty);

            // The returned events object is kept in a field, so the handler attached to it stays
            // reachable for the service's lifetime.
            _xmppClientsEvents = _xmppClientEventsSubscription.Subscribe(_messageId);
            _xmppClientsEvents.OnXmppMessageRecievedEvent += OnRegistrationConfirmationStateChanged;
        }

        private void OnAccountStatusChanged(bool isActivated, DateTime expiryDateTime)
        {
            Trace.TraceInformation($"Account activation status changed to {isActivated}. Expiry date: {expiryDateTime}");
            // The native flag and expiry date are only logged; UI listeners get a bare signal and
            // must query the state themselves.
            Executers.InUiAsync(() => AccountActivationStatusChanged(this, EventArgs.Empty));
        }

        private void OnUcpOwnerIdChanged(string accountId)
        {
            Trace.TraceInformation("Account changed");
            // The cache is updated before the event is raised, so handlers reading OwnerId see the
            // new account. This event is raised synchronously on the callback thread.
            _ownerId = accountId;
            AccountChanged(this, new DataEventArgs<string>(accountId));
        }

        private void OnRegistrationFailed(int errorCode)
        {
            // The native int is cast directly; a code without a named member is still kept and
            // logged as its number. UcpResultCode keeps the latest failure for later reads.
            UcpResultCode error = (UcpResultCode)errorCode;
            Trace.TraceWarning($"Registration failed. Error={error}");
            UcpResultCode = error;
            _ucpConnectionStatus = null;

            Executers.InUiAsync(() => RegistrationFailed(this, new DataEventArgs<UcpResultCode>(error)));
        }

        private void OnAccountCreationFailed(int result)
        {
            // Both logging and raising happen inside the UI-thread callback, unlike the other
            // handlers, which log first.
            Executers.InUiAsync(() =>
            {
                Trace.TraceWarning($"Account creation failed. Error={(UcpResultCode)result}");
                AccountCreationFailed(this, new DataEventArgs<UcpResultCode>((UcpResultCode)result));
            });
        }

        private void OnRegistrationConfirmationStateChanged(EkaStruct message, IXmppReply reply)
        {
            // The state is read from the client on the callback thread before marshalling, so UI
            // handlers receive a fixed value; the message and reply arguments are not used.
            var state = GetConfirmationState();
            Trace.TraceInformation($"Registration confirmation state changed to {state}");
            Executers.InUiAsync(() => RegistrationConfirmationStateChanged(this, new DataEventArgs<RegistrationConfirmationState>(state)));
        }
    }
}
