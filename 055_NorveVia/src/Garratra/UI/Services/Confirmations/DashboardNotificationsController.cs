/*
 * Keeps a queue of pending dashboard notifications, built through ConfirmationRequestFactory, that
 * the dashboard takes one at a time. A linked list holds the show order and a dictionary keyed by
 * runtime type holds at most one pending entry per type, so adds, takes and revokes update both
 * under _queueLock. Show and Add methods enqueue and raise NotificationReceived, Revoke methods
 * drop the pending entry of one type and raise NotificationRevoked, and TryGetNotificationToShow
 * removes the front entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.MainWindow.Confirmations;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Extensions.Text;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Tracer = NorveVia.UI.Framework.Log.ComponentTracer;
using TraceComponents = NorveVia.Ksde.UI.Log.TraceComponents;

namespace NorveVia.Ksde.UI.Services.Confirmations
{
public sealed class DashboardNotificationsController
{
    #region Data

    static readonly Tracer Tracer = Tracer.Get(TraceComponents.Services);

    #endregion

    #region Events

    /// <summary>
    /// Raised outside the lock after every Show or Add call, even when the new notification was
    /// discarded as a duplicate type.
    /// </summary>
    public event Action NotificationReceived;
    /// <summary>
    /// Carries the revoked type and is raised whether or not a notification of that type was
    /// pending.
    /// </summary>
    public event Action<Type> NotificationRevoked;

    #endregion

    #region ctor

    public DashboardNotificationsController(ConfirmationRequestFactory confirmationRequestFactory)
    {
        Guard.ArgumentIsNotNull(confirmationRequestFactory, nameof(confirmationRequestFactory));
        _confirmationRequestFactory = confirmationRequestFactory;
    }

    #endregion

    #region Methods

    public bool HasQueuedNotifications()
    {
        lock (_queueLock)
            return _pendingNotifications.Any();
    }

    public void ShowSwitchedKsnSegmentNotication(SwitchedKSNSegmentData ksnSegment)
    {
        AddNotificationAndNotify(_confirmationRequestFactory.CreateSwitchedKsnSegmentConfirmation(ksnSegment), false);
    }

    public void RevokeSwitchedKsnSegmentNotification()
    {
        RevokeNotification(typeof(SwitchedKsnSegmentConfirmation));
    }

    public void ShowKillSwitchUnsecuredConnectionWarningConfirmation(Action onConfirmed, Action onCanceled)
    {
        AddNotificationAndNotify(_confirmationRequestFactory
            .CreateKillSwitchUnsecuredConnectionWarningConfirmation(onConfirmed, onCanceled), false);
    }

    public void AddVpnInfraProblemsNotification(VpnInfraProblemsConfirmationData data)
    {
        AddNotificationAndNotify(_confirmationRequestFactory.CreateVpnInfraProblemsConfirmation(data), false);
    }

    public void RevokeVpnInfraProblemsNotification()
    {
        RevokeNotification(typeof(VpnInfraProblemsConfirmation));
    }

    public void AddVpnDisconnectedNotification(VpnDisconnectedConfirmationData data)
    {
        AddNotificationAndNotify(_confirmationRequestFactory.CreateVpnDisconnectedConfirmation(data), false);
    }

    public void RevokeVpnDisconnectedNotification()
    {
        RevokeNotification(typeof(VpnDisconnectedConfirmation));
    }

    public void AddVpnUnavailableNotification(UiLocationInfo data)
    {
        AddNotificationAndNotify(_confirmationRequestFactory.CreateVpnUnavailableConfirmation(data), false);
    }

    public void RevokepnUnavailableNotification()
    {
        RevokeNotification(typeof(VpnUnavailableConfirmation));
    }

    public void AddCodeActivationFailedNotification(CodeActivationResult codeActivationResult)
    {
        AddNotificationAndNotify(_confirmationRequestFactory.CreateActivationCompleteRequest(codeActivationResult),
            false);
    }

    public void AddWhatsNew(WhatsNewNavigationController whatsNewNavigationController)
    {
        // What's New is added with high priority, so it goes to the front, ahead of anything
        // already waiting.
        AddNotificationAndNotify(whatsNewNavigationController.GetOrCreateWhatsNew(), true);
    }

    /// <summary>
    /// Tries to get the first ready-to-show notification.
    /// </summary>
    /// <param name="confirmation">the resulting confirmation</param>
    /// <returns>Whether or not confirmation was retrieved.</returns>
    public bool TryGetNotificationToShow(out ConfirmationObject confirmation)
    {
        lock (_queueLock)
            if (_pendingNotifications.Count > 0)
            {
                // Taking the front entry also frees its type in the map, so another notification
                // of that type can be queued while this one is shown.
                confirmation = _pendingNotifications.First.Value;
                _pendingNotificationsTypeMap.Remove(confirmation.GetType());
                _pendingNotifications.RemoveFirst();
                Tracer.TraceInformation($"Remove confirmation {confirmation.GetType().Name} from queue");
                return true;
            }

        confirmation = null;
        return false;
    }

    /// <summary>
    /// Puts taken earlier notifcation into queue. It's behaviour is not normal, but needed to allow user to handle this notification later.
    /// </summary>
    /// <param name="confirmation">Confirmation to put into queue</param>
    public void PostponeNotificationIfNeeded(SwitchedKsnSegmentConfirmation confirmation)
    {
        Guard.ArgumentIsNotNull(confirmation, nameof(confirmation));
        // A decided confirmation is dropped; an undecided one has Handle called and is replaced by
        // a fresh copy built from the same data, appended at the back without raising
        // NotificationReceived.
        if (confirmation.IsDecided)
            return;

        Tracer.TraceInformation($"Return unprocessed {nameof(SwitchedKsnSegmentConfirmation)} to queue");
        confirmation.Handle();
        var copy = _confirmationRequestFactory.CreateSwitchedKsnSegmentConfirmation(confirmation.Data);
        this.AddNotification(copy);
    }
    #endregion

    #region auxilary methods

    void AddNotification(ConfirmationObject confirmation, bool isHighPriority = false)
    {
        lock (_queueLock)
        {
            Tracer.TraceInformation($"Put confirmation {confirmation.GetType().Name} in queue");
            // TryAdd fails when a notification of the same runtime type is already pending, and
            // the new one is then discarded rather than swapped in. Example: with queue
            // [VpnDisconnected, KillSwitch], adding What's New as high priority gives [WhatsNew,
            // VpnDisconnected, KillSwitch], and adding a second VpnDisconnected leaves it
            // unchanged.
            if (_pendingNotificationsTypeMap.TryAdd(confirmation.GetType(), confirmation))
            {
                if (isHighPriority)
                {
                    _pendingNotifications.AddFirst(confirmation);
                }
                else
                {
                    _pendingNotifications.AddLast(confirmation);
                }
            }
        }
    }

    void AddNotificationAndNotify(ConfirmationObject confirmation, bool isHighPriority = false)
    {
        AddNotification(confirmation, isHighPriority);

        NotificationReceived?.Invoke();
    }

    void RevokeNotification(Type notificationType)
    {
        lock (_queueLock)
        {
            // Lookup is by exact runtime type, as AddNotification keys entries with GetType, so an
            // instance of a subclass is not found under its base type.
            if (_pendingNotificationsTypeMap.Remove(notificationType, out var confirmation))
            {
                _pendingNotifications.Remove(confirmation);
                Tracer.TraceInformation($"Remove revoked notification {confirmation.GetType().Name} from queue");
            }
            else
            {
                Tracer.TraceInformation($"Revoked notification {notificationType.Name} not present in queue");
            }

            // Handlers run while _queueLock is held; a handler on the same thread can call back
            // into this controller because the lock is re-entrant, while other threads wait.
            NotificationRevoked?.Invoke(notificationType);
        }
    }
    #endregion

    #region Fields

    readonly ConfirmationRequestFactory _confirmationRequestFactory;

    readonly object _queueLock = new();

    /// <summary>
    /// Maps each pending type to its queued instance and must stay in step with
    /// _pendingNotifications.
    /// </summary>
    readonly Dictionary<Type, ConfirmationObject> _pendingNotificationsTypeMap = new();

    /// <summary>
    /// Show order, with the first node taken first.
    /// </summary>
    readonly LinkedList<ConfirmationObject> _pendingNotifications = new();
    #endregion
}
}
