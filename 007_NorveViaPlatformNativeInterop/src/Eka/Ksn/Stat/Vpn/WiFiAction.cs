using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Linq;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
    [NativeStructInfo(Id = 4147354827u)]
    public partial class WiFiAction : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal WiFiAction(IStructHolder holder) : base(holder, (uint)4147354827)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe WiFiAction(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)4147354827)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe WiFiAction(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected WiFiAction(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another WiFiAction or a subclass can compare equal.
            if (!(obj is WiFiAction other))
            {
              return false;
            }
            // Seven fields must all match. NetworkId and Country are compared element by element
            // in order, so the same bytes in a different order compare unequal. The cheaper scalar
            // fields come first, so a mismatch there skips reading the sequences.
            bool result = true
                && (ModificationType == other.ModificationType)
                && (ConnectionMode == other.ConnectionMode)
                && (Ssid == other.Ssid)
                && (NetworkId.SequenceEqual(other.NetworkId))
                && (Country.SequenceEqual(other.Country))
                && (NetworkSecurityTypeProperty == other.NetworkSecurityTypeProperty)
                && (NetworkTypeProperty == other.NetworkTypeProperty)
                ;
            // This keeps both wrappers alive until every sequence and field read has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksn.stat.vpn.WiFiAction* GetNativePointer()
        {
            // The pointer must not outlive the wrapper or its holder.
            return (ksn.stat.vpn.WiFiAction*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить ModificationType.
        /// </summary>
        public unsafe uint ModificationType
        {
            get
            {
                // The raw unsigned value is returned as read, with no range check.
                var _result = Module1.ReadNativeIntSlot081((NativeLayouts.NativeIntSlot081*)GetNativeValue());
                // This keeps the wrapper alive across the native read.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

        

        /// <summary>
        /// This enumeration is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        public enum NetworkSecurityType : UInt32
        {
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Secure = 0,
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Insecure = 1,
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Unknown = 2,
        }

        /// <summary>
        /// This enumeration is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        public enum NetworkType : UInt32
        {
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Public = 0,
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Private = 1,
            /// <summary>
            /// This value is provided for internal use only.
            /// It can be removed/changed/replaced in a future minor version release.
            /// Do not rely on its existence because it could be removed at any moment.
            /// </summary>
            Unknown = 2,
        }

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
#pragma warning restore 1591
#nullable restore
