using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 1846500959u)]
    public partial class UnsecureWifiRecommendUseVpnEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal UnsecureWifiRecommendUseVpnEventData(IStructHolder holder) : base(holder, (uint)1846500959)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe UnsecureWifiRecommendUseVpnEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)1846500959)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe UnsecureWifiRecommendUseVpnEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected UnsecureWifiRecommendUseVpnEventData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <inheritdoc />
        [return: MarshalAs(UnmanagedType.U1)]
        override public bool Equals(object? obj)
        {
            // A null argument is never equal.
            if (obj == null)
            {
              return false;
            }
            // Only this exact event type or a subclass can compare equal. The similar enable-VPN
            // event is a separate type and never matches.
            if (!(obj is UnsecureWifiRecommendUseVpnEventData other))
            {
              return false;
            }
            // All three fields must match. The SSID is compared as an ordinal managed string.
            bool result = true
                && (WifiSsid == other.WifiSsid)
                && (SecurityType == other.SecurityType)
                && (NetworkInsecureReason == other.NetworkInsecureReason)
                ;
            // This keeps both wrappers alive until all the native reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.UnsecureWifiRecommendUseVpnEventData* GetNativePointer()
        {
            // The returned pointer must not be used after the wrapper or its holder is released.
            return (ksde.UnsecureWifiRecommendUseVpnEventData*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить WifiSsid.
        /// </summary>
        public unsafe string WifiSsid
        {
            get
            {
                // This copies the SSID into a managed string, so later changes to the native
                // buffer do not affect the value returned.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This keeps the wrapper alive until the native buffer has been copied.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
