using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 1720788460u)]
    public partial class AdaptiveScenarioEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal AdaptiveScenarioEventData(IStructHolder holder) : base(holder, (uint)1720788460)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe AdaptiveScenarioEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)1720788460)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe AdaptiveScenarioEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected AdaptiveScenarioEventData(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another AdaptiveScenarioEventData or a subclass can compare equal.
            if (!(obj is AdaptiveScenarioEventData other))
            {
              return false;
            }
            // Data and CurrentRegion must both match. Strings are compared by ordinal value.
            bool result = true
                && (Data == other.Data)
                && (CurrentRegion == other.CurrentRegion)
                ;
            // This keeps both wrappers alive until the reads of native strings have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.AdaptiveScenarioEventData* GetNativePointer()
        {
            // The pointer must not be kept beyond the lifetime of the wrapper.
            return (ksde.AdaptiveScenarioEventData*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить Data.
        /// </summary>
        public unsafe string Data
        {
            get
            {
                // This copies the native characters into a new managed string.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This keeps the wrapper alive across the native read.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
