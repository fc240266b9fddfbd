// The fields of the two unsecure Wi-Fi VPN events that their Equals and callers (the VPN balloons
// and toasts) read, declared in the other part of each partial class. The layout is inferred, not
// known: WifiSsid stays at offset 0 (a 32-byte native string), SecurityType takes the next 4 bytes
// (32) and the optional flaw the 8 after it (36), as ConnectToNetworkEvent holds the same two.
using System;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class UnsecureWifiRecommendUseVpnEventData
    {
        public unsafe SecuringType SecurityType
        {
            get
            {
                SecuringType result = (SecuringType)(*(uint*)((nint)GetNativeValue() + 32L));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe SecurityFlaw? NetworkInsecureReason
        {
            get
            {
                SecurityFlaw? result = NativeModule.ToNullableSecurityFlaw((eka.optional_security_flaw*)((nint)GetNativeValue() + 36L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class UnsecureWifiRecommendEnableVpnEventData
    {
        public unsafe SecuringType SecurityType
        {
            get
            {
                SecuringType result = (SecuringType)(*(uint*)((nint)GetNativeValue() + 32L));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe SecurityFlaw? NetworkInsecureReason
        {
            get
            {
                SecurityFlaw? result = NativeModule.ToNullableSecurityFlaw((eka.optional_security_flaw*)((nint)GetNativeValue() + 36L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
