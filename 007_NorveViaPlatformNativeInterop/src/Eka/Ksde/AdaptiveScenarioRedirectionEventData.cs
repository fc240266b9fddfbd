using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 3870471011u)]
    public partial class AdaptiveScenarioRedirectionEventData : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal AdaptiveScenarioRedirectionEventData(IStructHolder holder) : base(holder, (uint)3870471011)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe AdaptiveScenarioRedirectionEventData(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)3870471011)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe AdaptiveScenarioRedirectionEventData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected AdaptiveScenarioRedirectionEventData(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another AdaptiveScenarioRedirectionEventData or a subclass can compare equal.
            if (!(obj is AdaptiveScenarioRedirectionEventData other))
            {
              return false;
            }
            // The site and both regions must match, so the same site reached from a different
            // previous region compares unequal.
            bool result = true
                && (RedirectionSite == other.RedirectionSite)
                && (CurrentRegion == other.CurrentRegion)
                && (PreviousRegion == other.PreviousRegion)
                ;
            // This keeps both wrappers reachable until every field read has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.AdaptiveScenarioRedirectionEventData* GetNativePointer()
        {
            // The pointer is tied to the lifetime of the holder.
            return (ksde.AdaptiveScenarioRedirectionEventData*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить RedirectionSite.
        /// </summary>
        public unsafe string RedirectionSite
        {
            get
            {
                // This copies the site into a managed string that is independent of native memory.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This keeps the wrapper alive during the copy above.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
