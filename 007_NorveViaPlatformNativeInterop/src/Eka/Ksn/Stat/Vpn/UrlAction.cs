using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Linq;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
    [NativeStructInfo(Id = 2463676127u)]
    public partial class UrlAction : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal UrlAction(IStructHolder holder) : base(holder, (uint)2463676127)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe UrlAction(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)2463676127)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe UrlAction(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected UrlAction(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another UrlAction or a subclass can compare equal.
            if (!(obj is UrlAction other))
            {
              return false;
            }
            // Country is compared with SequenceEqual, so both sequences must hold the same
            // elements in the same order and have the same length.
            bool result = true
                && (ConnectionMode == other.ConnectionMode)
                && (ModificationType == other.ModificationType)
                && (Url == other.Url)
                && (Country.SequenceEqual(other.Country))
                ;
            // This keeps both wrappers alive while the Country sequences and other fields are read
            // from native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksn.stat.vpn.UrlAction* GetNativePointer()
        {
            // The pointer is valid only while the holder keeps the native struct alive.
            return (ksn.stat.vpn.UrlAction*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить ConnectionMode.
        /// </summary>
        public unsafe uint ConnectionMode
        {
            get
            {
                // The raw unsigned value is returned without conversion, so values outside any
                // expected set pass through unchanged.
                var _result = Module1.ReadNativeIntSlot079((NativeLayouts.NativeIntSlot079*)GetNativeValue());
                // This keeps the wrapper alive until the native integer has been read.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
#pragma warning restore 1591
#nullable restore
