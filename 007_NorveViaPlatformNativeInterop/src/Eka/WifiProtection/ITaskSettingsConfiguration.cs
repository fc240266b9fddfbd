/*
 * Declares a disposable interface that edits a TaskSettings passed by ref. It can add a site URL
 * or a network SSID to a skip list, optionally with a SecurityFlaw reason, or set the global list
 * of skipped unsecure reasons. Each call returns a bool.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection;

[Interface(Id = 477709209u)]
public interface ITaskSettingsConfiguration : IUnknownInterface, IDisposable
{
    bool AddToWebSitesSkipList(string url, ref TaskSettings taskSettings);

    bool AddToNetworksSkipList(string ssid, ref TaskSettings taskSettings);

    bool AddToNetworksSkipListWithReason(string ssid, SecurityFlaw reason, ref TaskSettings taskSettings);

    bool SetGlobalUnsecureReasonsSkipList(IList<SecurityFlaw> unsecureReasons, ref TaskSettings taskSettings);
}
