/*
 * Edits connection settings for a Siprotec PLC, adding a host IP and a host VD address bound to
 * the configuration settings through the base Bind, GetValue and SetValue. Setting HostIP
 * revalidates it, notifies IsHostIPInvalid and reports the model change. IsValid also requires a
 * non-blank host IP that parses.
 */
using System;
using System.Net;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc
{
    public sealed class PlcSiprotecConnectionSettingsViewModel : PlcConnectionSettingsViewModel
    {
        public PlcSiprotecConnectionSettingsViewModel(PlcChecker.PlcConfig plcConfig, Action modelChangedCallBack)
            : base(plcConfig, modelChangedCallBack)
        {
            Bind(nameof(HostIP), c => c.Settings.HostIpAddress);
            Bind(nameof(HostVdAddress), c => c.Settings.HostVdAddress);
        }

        public string HostIP
        {
            get => GetValue<string>(nameof(HostIP));
            set
            {
                // Validity is computed before storing, so text that does not parse is still kept
                // and shown while IsHostIPInvalid flags it.
                IsHostIPInvalid = !value.TryParseIpAddress(out IPAddress _);
                SetValue(nameof(HostIP), value);
                RaisePropertyChanged(nameof(IsHostIPInvalid));
                ModelChangedCallBack();
            }
        }

        public ushort HostVdAddress
        {
            get => GetValue<ushort>(nameof(HostVdAddress));
            set => SetValue(nameof(HostVdAddress), value);
        }

        public bool IsHostIPInvalid { get; private set; }

        /// <summary>
        /// The blank check is needed because IsHostIPInvalid starts false, so a HostIP that was
        /// never assigned would otherwise pass.
        /// </summary>
        public override bool IsValid => base.IsValid && 
                                        HostIP.IsNotNullOrWhiteSpace() &&
                                        !IsHostIPInvalid;
    }
}
