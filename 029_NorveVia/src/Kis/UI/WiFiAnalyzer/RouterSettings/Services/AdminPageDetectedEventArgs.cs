/*
 * Event data holding the network name whose admin-page lookup has finished; null or empty names
 * are rejected.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.Services
{
    public sealed class AdminPageDetectedEventArgs : EventArgs
    {
        public AdminPageDetectedEventArgs(string ssid)
        {
            Ssid = Guard.EnsureArgumentIsNotNullOrEmpty(ssid, nameof(ssid));
        }

        public string Ssid { get; }
    }
}
