using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 551528315u)]
    public partial class UnsecureWifiRecommendEnableVpnEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal UnsecureWifiRecommendEnableVpnEventData(IStructHolder holder) : base(holder, (uint)551528315)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe UnsecureWifiRecommendEnableVpnEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)551528315)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe UnsecureWifiRecommendEnableVpnEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected UnsecureWifiRecommendEnableVpnEventData(IStructHolder holder, uint id) : base(holder, id)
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
            // Only this type or a subclass passes. An instance of the use-VPN event with identical
            // fields still compares unequal.
            if (!(obj is UnsecureWifiRecommendEnableVpnEventData other))
            {
              return false;
            }
            // All three fields must match. The SSID is compared by ordinal string equality.
            bool result = true
                && (WifiSsid == other.WifiSsid)
                && (SecurityType == other.SecurityType)
                && (NetworkInsecureReason == other.NetworkInsecureReason)
                ;
            // This keeps both wrappers reachable until the native reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.UnsecureWifiRecommendEnableVpnEventData* GetNativePointer()
        {
            // The pointer is tied to the lifetime of this wrapper's holder.
            return (ksde.UnsecureWifiRecommendEnableVpnEventData*)GetNativeValue();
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
                // This makes a managed copy of the native characters, so the result does not alias
                // native memory.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This prevents collection of the wrapper while the copy is in progress.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
