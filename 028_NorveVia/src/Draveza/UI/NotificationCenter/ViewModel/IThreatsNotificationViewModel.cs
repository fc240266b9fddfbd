/*
 * Threat notification view model with property change notification, exposing name, hash, id, path,
 * notification id, actions, severity, timestamp and a cryptojacking flag; IsProcessing is the only
 * member with a setter, so callers may write it as well as read it.
 */
using System;
using System.ComponentModel;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public interface IThreatsNotificationViewModel : INotifyPropertyChanged
    {
        string ThreatName { get; }
        string Hash { get; }
        ulong ThreatId { get; }
        bool IsProcessing { get; set; }
        string ThreatPath { get; }

        NotificationId Notification { get; }
        NotificationActions Actions { get; }
        NotificationSeverity Severity { get; }
        DateTime TimeStamp { get; }

        bool IsCryptoJackingThreat { get; }
    }
}
