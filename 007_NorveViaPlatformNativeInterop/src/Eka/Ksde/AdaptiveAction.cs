using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 210145914u)]
    public partial class AdaptiveAction : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal AdaptiveAction(IStructHolder holder) : base(holder, (uint)210145914)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe AdaptiveAction(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)210145914)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe AdaptiveAction(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected AdaptiveAction(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <inheritdoc />
        [return: MarshalAs(UnmanagedType.U1)]
        override public bool Equals(object? obj)
        {
            // A null argument is never equal, so no native memory is read when there is nothing to
            // compare against.
            if (obj == null)
            {
              return false;
            }
            // Only another AdaptiveAction or a subclass passes this test. Any other wrapper type
            // is unequal even if it shares the same native layout.
            if (!(obj is AdaptiveAction other))
            {
              return false;
            }
            // Each property getter reads native memory again, so this compares current contents
            // rather than a snapshot. The chain stops at the first field that differs.
            bool result = true
                && (RegionId == other.RegionId)
                && (Enable == other.Enable)
                && (PerformNotification == other.PerformNotification)
                && (Action == other.Action)
                ;
            // This keeps both wrappers reachable until every native read above has finished.
            // Without it, the garbage collector could reclaim a wrapper, and the memory it holds,
            // partway through the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.AdaptiveAction* GetNativePointer()
        {
            // The pointer is valid only while this wrapper and its holder stay alive. Callers must
            // not keep it beyond that.
            return (ksde.AdaptiveAction*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить Id региона.
        /// </summary>
        public unsafe string RegionId
        {
            get
            {
                // The native text is copied into a new managed string, so the value returned does
                // not depend on the native buffer once the getter returns.
                var _result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                // This keeps the wrapper alive until the copy above has completed, so the native
                // buffer cannot be released while it is being read.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
