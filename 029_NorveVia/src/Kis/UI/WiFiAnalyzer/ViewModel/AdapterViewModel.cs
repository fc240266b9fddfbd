using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.UI.Framework.Mvvm;
using Eka = NorveVia.Platform.NativeInterop.Eka.Ui;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    /// <summary>
    /// One wireless adapter the Wi-Fi analyzer can scan with. The values are those of one adapter
    /// sync; the bands are mapped to the model's bands once, here.
    /// </summary>
    public sealed class AdapterViewModel : BaseViewModel
    {
        public AdapterViewModel(Guid adapterId, string adapterName, bool isConnected, IList<Eka.WifiBand> supportedBands)
        {
            AdapterId = adapterId;
            AdapterName = adapterName;
            IsConnected = isConnected;
            SupportedBands = (supportedBands ?? []).Select(WifiMaps.MapWifiBand).ToList();
        }

        public Guid AdapterId { get; }

        public string AdapterName { get; }

        public bool IsConnected { get; }

        public IList<WifiBand> SupportedBands { get; }

        public override string ToString() => $"{AdapterName} ({AdapterId}), isConnected: {IsConnected}";
    }
}
