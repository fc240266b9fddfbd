/*
 * Exposes found and hidden remote control apps as read-only sets, toggles an app's hidden flag,
 * and signals list changes through AppListChanged.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.RemoteControlDetection.Services;

public interface IRemoteControlDetectionService
{
    IReadOnlySet<RemoteControlDetectionAppInfo> FoundApps { get; }
    IReadOnlySet<RemoteControlDetectionAppInfo> HiddenApps { get; }

    void SetHidden(RemoteControlDetectionAppInfo appInfo, bool isHidden);

    event Action AppListChanged;
}
