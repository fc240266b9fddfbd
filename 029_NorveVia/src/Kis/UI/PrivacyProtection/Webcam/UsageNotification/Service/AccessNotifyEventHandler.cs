/*
 * Delegate for handlers that receive one access notify event and return nothing.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;

public delegate void AccessNotifyEventHandler(AccessNotifyEvent e);
