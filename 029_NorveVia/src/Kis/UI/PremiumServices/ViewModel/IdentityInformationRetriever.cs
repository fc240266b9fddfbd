/*
 * Runs a request for premium support contacts through a small state machine and publishes the
 * outcome to PremiumSupportServicesInformation and OnContactsChanged. UpdateIdentityInformation
 * starts a request unless one is pending: it arms a 3-second deferred timer, marks the information
 * in progress, and either calls RetrieveContacts with this object as the callback or waits for a
 * usable connection status. The done and failed callbacks end the request with Succeeded or
 * Failed. The timer and an unregistered status both end it as Failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Kis.UI.PremiumServices.Service;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using PremiumServicesContactsResult2 = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult2;
using PremiumServicesContact2 = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContact2;
using NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.licensing;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public sealed class IdentityInformationRetriever : IRetrieveContactsCallback
    {
        /// <summary>
        /// Connecting counts as usable too, so a request goes out while the connection is still
        /// being set up rather than waiting for Connected.
        /// </summary>
        private static readonly HashSet<UcpConnectionStatus> _statusesAvailableForRequest =
            new HashSet<UcpConnectionStatus>
            {
                UcpConnectionStatus.Connecting,
                UcpConnectionStatus.Connected,
            };

        private static readonly TimeSpan _retrieveContactsTimeout = TimeSpan.FromSeconds(3);
        private readonly IDeferredAction _timer;

        private readonly PremiumServicesInfoRetriever _premiumServicesInfoRetriever;
        private readonly IUcpConnectionStatusService _ucpConnectionStatusService;

        private static readonly ComponentTracer _tracer = ComponentTracer.Get("PremiumSupport");

        public IdentityInformationRetrieverState State { get; private set; } = IdentityInformationRetrieverState.Initial;

        public event Action<IdentityInformationRetrieverState> OnContactsChanged;

        public PremiumSupportServicesInformation PremiumSupportServicesInformation { get; }

        public IdentityInformationRetriever(PremiumServicesInfoRetriever premiumServicesInfoRetriever,
            PremiumSupportServicesInformation premiumSupportServicesInformationViewModel,
            IUcpConnectionStatusService ucpConnectionStatusService)
        {
            premiumServicesInfoRetriever.ArgumentIsNotNull(nameof(premiumServicesInfoRetriever));
            premiumSupportServicesInformationViewModel.ArgumentIsNotNull(nameof(premiumSupportServicesInformationViewModel));
            ucpConnectionStatusService.ArgumentIsNotNull(nameof(ucpConnectionStatusService));

            PremiumSupportServicesInformation = premiumSupportServicesInformationViewModel;

            _premiumServicesInfoRetriever = premiumServicesInfoRetriever;

            _ucpConnectionStatusService = ucpConnectionStatusService;
            _ucpConnectionStatusService.ConnectionStatusChanged += OnUcpConnectionStatusChanged;

            // Built with OnTimer and the 3-second timeout; SetRetrieveContactsTimer calls Execute
            // on it, and both result callbacks call Cancel.
            _timer = DeferredActionFactory.CreateDebouncerOnUi(OnTimer, _retrieveContactsTimeout);
        }

        public void UpdateIdentityInformation()
        {
            StartRequestContacts();

            // Rechecks the current status. A request already sent leaves the state at
            // WaitForResponse, so the first branch there cannot send it again, while an
            // unregistered status fails the request at once. OnContactsChanged is then raised even
            // if nothing changed.
            OnUcpConnectionStatusChangedImpl(_ucpConnectionStatusService.ConnectionStatus);
            OnContactsChanged?.Invoke(State);
        }

        public void OnRetrieveContactsDone(PremiumServicesContactsResult2 contacts)
        {
            TraceInfo($"{nameof(State)} == {State}");
            TraceInfo(contacts.Dump());

            // Cancelling stops the timeout from firing; the IsPending check in OnTimer covers a
            // tick that is already queued.
            _timer.Cancel();
            TraceDebug("Timer cancelled");

            // A response with no pin code, no chat URL and only empty contacts is handled like a
            // failure, so the state becomes Failed.
            if (contacts is null || IsEmpty(contacts))
            {
                OnRetrieveContactsFailed();
                TraceDebug("return (empty contacts)");
                return;
            }

            // The current state is not checked here, so a response that arrives after the timer
            // already set Failed still switches the state to Succeeded.
            State = IdentityInformationRetrieverState.Succeeded;
            PremiumSupportServicesInformation.Update(contacts);
            OnContactsChanged?.Invoke(State);
            TraceDebug("return (ok)");
        }

        public void OnRetrieveContactsFailed()
        {
            TraceInfo($"{nameof(State)} == {State}");

            _timer.Cancel();
            TraceDebug("Timer cancelled");

            State = IdentityInformationRetrieverState.Failed;
            PremiumSupportServicesInformation.Update(null);
            OnContactsChanged?.Invoke(State);
            TraceDebug("return (ok)");
        }

        private void StartRequestContacts()
        {
            var status = _ucpConnectionStatusService.ConnectionStatus;
            TraceInfo($"{nameof(_ucpConnectionStatusService.ConnectionStatus)} == {status}");
            TraceInfo($"{nameof(State)} == {State}");

            // A second call while waiting for a response or a connection does nothing, so the
            // timer is not re-armed and no duplicate request is sent.
            if (IsPending)
            {
                TraceInfo("return (pending)");
                return;
            }

            SetRetrieveContactsTimer();

            PremiumSupportServicesInformation.SwitchToInProgress();

            // Otherwise the request is deferred: OnUcpConnectionStatusChangedImpl sends it once a
            // Connecting or Connected status arrives, or the timer fails it after 3 seconds.
            if (_statusesAvailableForRequest.Contains(status))
            {
                State = IdentityInformationRetrieverState.WaitForResponse;
                _premiumServicesInfoRetriever.RetrieveContacts(this);
            }
            else
            {
                State = IdentityInformationRetrieverState.WaitForUcpConnection;
            }

            TraceInfo("return");
        }

        private void OnUcpConnectionStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> eventArgs)
        {
            Executers.InUiAsync(() => OnUcpConnectionStatusChangedImpl(eventArgs.Value));
        }

        private void OnUcpConnectionStatusChangedImpl(UcpConnectionStatus status)
        {
            TraceDebug($"Ucp connection status == {status}");
            TraceDebug($"{nameof(State)} == {State}");

            if (State == IdentityInformationRetrieverState.WaitForUcpConnection && _statusesAvailableForRequest.Contains(status))
            {
                State = IdentityInformationRetrieverState.WaitForResponse;
                _premiumServicesInfoRetriever.RetrieveContacts(this);
            }
            else if (status.IsUnregistered() && State != IdentityInformationRetrieverState.Failed)
            {
                // Reached in any state except Failed, including Initial and Succeeded; the Failed
                // check keeps repeated unregistered notifications from re-raising
                // OnContactsChanged.
                TraceInfo("Fail contacts information due to ucp unregistered");
                OnRetrieveContactsFailed();
            }
        }

        private void SetRetrieveContactsTimer()
        {
            TraceInfo();
            _timer.Execute();
        }

        private void OnTimer()
        {
            Executers.InUiAsync(() =>
            {
                TraceDebug();

                // Needed because a response may have ended the request after the timer elapsed but
                // before this queued work ran.
                if (IsPending)
                {
                    OnRetrieveContactsFailed();
                }
            });
        }

        private bool IsPending => State == IdentityInformationRetrieverState.WaitForResponse ||
                                  State == IdentityInformationRetrieverState.WaitForUcpConnection;

        /// <summary>
        /// CallerMemberName fills in the caller, so a bare TraceInfo() from
        /// SetRetrieveContactsTimer logs "[IdentityInformationRetriever.SetRetrieveContactsTimer] "
        /// with an empty message.
        /// </summary>
        private void TraceInfo(string message = null, [CallerMemberName] string method = "")
        {
            _tracer.TraceInformation($"[{nameof(IdentityInformationRetriever)}.{method}] {message}");
        }

        private void TraceDebug(string message = null, [CallerMemberName] string method = "")
        {
            _tracer.TraceDebug($"[{nameof(IdentityInformationRetriever)}.{method}] {message}");
        }

        internal static bool IsEmpty(PremiumServicesContactsResult2 result)
        {
            // Since && binds tighter than ||, a result is empty when it is null, or when the pin
            // code and chat URL are both blank and every contact is empty. A non-blank pin makes
            // the result non-empty whatever the contacts are. A blank pin and URL with an empty
            // Contacts list counts as empty, because All over no items is true.
            return result is null ||
                   string.IsNullOrWhiteSpace(result.DaldarioSupportPinCode) &&
                   string.IsNullOrWhiteSpace(result.DaldarioSupportChatUrl) &&
                   result.Contacts.All(IsEmptyContact);
        }

        internal static bool IsEmptyContact(PremiumServicesContact2 contact)
        {
            // A contact is empty when it is null, or when its country code, partner phone and
            // every support phone number are blank. An empty phone list counts as blank.
            return contact is null ||
                   string.IsNullOrWhiteSpace(contact.SupportCountryCode) &&
                   string.IsNullOrWhiteSpace(contact.PartnerPhoneNumber) &&
                   contact.DaldarioSupportPhoneNumbers.All(string.IsNullOrWhiteSpace);
        }
    }
}
