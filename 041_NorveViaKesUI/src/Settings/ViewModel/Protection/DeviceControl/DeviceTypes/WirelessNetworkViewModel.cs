/*
 * Holds one wireless network entry for device control lists: SSID, authentication mode, encryption
 * type and a comment. Choosing an authentication mode narrows the encryption types offered and
 * resets the current choice to Any. It also raises the notifications that bindings need, because
 * EncryptionType raises none itself.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    #region usings

    using System.Collections.Generic;
    using System.Linq;

    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using NorveVia.Platform.UI.Settings.ViewModel;
    using NorveVia.UI.Framework.Extensions.Enums;

    #endregion

    public class WirelessNetworkViewModel : CheckableListItemBase
    {
        #region properties

        public string SSID { get; set; }

        public WirelessAuthenticationMode AuthenticationMode
        {
            get
            {
                return _authenticationMode;
            }
            set
            {
                // SetProperty reports whether the value changed, and only then is EncryptionType
                // reset, because an earlier choice such as WEP is not offered for every mode. Both
                // notifications are raised by hand because the auto-property EncryptionType does
                // not notify.
                if (SetProperty(ref _authenticationMode, value))
                {
                    EncryptionType = WirelessEncryptionType.Any;
                    RaisePropertyChanged(nameof(AvailableEncryptionTypes));
                    RaisePropertyChanged(nameof(EncryptionType));
                }
            }
        }

        public WirelessEncryptionType EncryptionType { get; set; }

        public string Comment { get; set; }

        public bool IsNewItem { get; set; }

        #endregion

        #region api

        public override bool IsValid()
        {
            // Currently we don't support validation of ListEditDialogViewModel items.
            return true;
        }

        #endregion

        #region impl

        /// <summary>
        /// Built anew on each read from the current mode, so after the notification in the
        /// AuthenticationMode setter a bound list shows the new set.
        /// </summary>
        public IEnumerable<WirelessEncryptionType> AvailableEncryptionTypes
        {
            get => GetAvailableEncryptionTypes(AuthenticationMode);
        }

        /// <summary>
        /// Any always comes first. Traced: Open or Shared gives Any, WEP, None; Any gives Any,
        /// TKIP, CCMP, WEP, None; WPA3 gives Any, TKIP, CCMP, OWE; every other mode gives Any,
        /// TKIP, CCMP.
        /// </summary>
        private IEnumerable<WirelessEncryptionType> GetAvailableEncryptionTypes(WirelessAuthenticationMode authenticationMode)
        {
            yield return WirelessEncryptionType.Any;

            if (authenticationMode != WirelessAuthenticationMode.Open && authenticationMode != WirelessAuthenticationMode.Shared)
            {
                yield return WirelessEncryptionType.TKIP;
                yield return WirelessEncryptionType.CCMP;
            }

            if (authenticationMode == WirelessAuthenticationMode.Any ||
                authenticationMode == WirelessAuthenticationMode.Open ||
                authenticationMode == WirelessAuthenticationMode.Shared)
            {
                yield return WirelessEncryptionType.WEP;
                yield return WirelessEncryptionType.None;
            }

            if (authenticationMode == WirelessAuthenticationMode.WPA3)
            {
                yield return WirelessEncryptionType.OWE;
            }
        }

        /// <summary>
        /// Starts at Any, whose list holds every encryption type this class yields except OWE.
        /// </summary>
        private WirelessAuthenticationMode _authenticationMode = WirelessAuthenticationMode.Any;

        /// <summary>
        /// Every member of the enum except WPA3SAE and IEEE802_11 is offered for selection; the
        /// list is built once per instance.
        /// </summary>
        public List<WirelessAuthenticationMode> AvailableAuthenticationModes { get; } =
            EnumOperations.GetMembers<WirelessAuthenticationMode>().Where(v => v != WirelessAuthenticationMode.WPA3SAE && v != WirelessAuthenticationMode.IEEE802_11).ToList();
        #endregion
    }
}
