using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// This type exposes no fields, so any two instances compare equal. The class is not partial,
    /// so no members are added elsewhere.
    /// </summary>
    [NativeStructInfo(Id = 3174006963u)]
    public class CannotStartKsdeEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal CannotStartKsdeEventData(IStructHolder holder) : base(holder, (uint)3174006963)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe CannotStartKsdeEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)3174006963)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe CannotStartKsdeEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected CannotStartKsdeEventData(IStructHolder holder, uint id) : base(holder, id)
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
            // The type test is the only thing that distinguishes instances, because there are no
            // fields to compare.
            if (!(obj is CannotStartKsdeEventData other))
            {
              return false;
            }
            // With no fields, every pair of instances of this type is equal.
            bool result = true
                ;
            // There are no native reads here, but the same lifetime rule is kept for consistency
            // with the other wrappers.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.CannotStartKsdeEventData* GetNativePointer()
        {
            // The pointer is valid only while the holder keeps the native struct alive.
            return (ksde.CannotStartKsdeEventData*)GetNativeValue();
        }
#endregion Common
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
