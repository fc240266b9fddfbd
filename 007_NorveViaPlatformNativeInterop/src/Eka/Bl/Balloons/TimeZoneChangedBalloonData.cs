using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    /// <summary>
    /// This type has no fields, so all instances compare equal. The class is not partial.
    /// </summary>
    [NativeStructInfo(Id = 3502362989u)]
    public class TimeZoneChangedBalloonData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal TimeZoneChangedBalloonData(IStructHolder holder) : base(holder, (uint)3502362989)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe TimeZoneChangedBalloonData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)3502362989)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe TimeZoneChangedBalloonData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected TimeZoneChangedBalloonData(IStructHolder holder, uint id) : base(holder, id)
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
            // Only the type check matters, because there are no fields to compare.
            if (!(obj is TimeZoneChangedBalloonData other))
            {
              return false;
            }
            // With no fields, any two instances of this type are equal.
            bool result = true
                ;
            // Nothing is read from native memory here, but the lifetime rule matches the other
            // wrappers.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe bl.balloons.TimeZoneChangedBalloonData* GetNativePointer()
        {
            // The pointer is valid only while the holder keeps the native struct alive.
            return (bl.balloons.TimeZoneChangedBalloonData*)GetNativeValue();
        }
#endregion Common
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
#pragma warning restore 1591
#nullable restore
