using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 1618658433u)]
    public partial class AdaptiveScenarioProhibitedLocationEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal AdaptiveScenarioProhibitedLocationEventData(IStructHolder holder) : base(holder, (uint)1618658433)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe AdaptiveScenarioProhibitedLocationEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)1618658433)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe AdaptiveScenarioProhibitedLocationEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected AdaptiveScenarioProhibitedLocationEventData(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another AdaptiveScenarioProhibitedLocationEventData or a subclass can compare
            // equal.
            if (!(obj is AdaptiveScenarioProhibitedLocationEventData other))
            {
              return false;
            }
            // Region, Domain and the category flag must all match. The same domain and region with
            // a different flag compare unequal.
            bool result = true
                && (Region == other.Region)
                && (Domain == other.Domain)
                && (IsCategorySettings == other.IsCategorySettings)
                ;
            // This keeps both wrappers alive until the native reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.AdaptiveScenarioProhibitedLocationEventData* GetNativePointer()
        {
            // The pointer must not outlive the holder.
            return (ksde.AdaptiveScenarioProhibitedLocationEventData*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить Region.
        /// </summary>
        public unsafe string Region
        {
            get
            {
                // Region is read through the text reader, unlike the character-buffer fields
                // elsewhere, and is copied into a managed string.
                var _result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                // This keeps the wrapper alive until the copy has finished.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
