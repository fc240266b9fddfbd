using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 2159144817u)]
    public partial class SiteSettings : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal SiteSettings(IStructHolder holder) : base(holder, (uint)2159144817)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe SiteSettings(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)2159144817)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe SiteSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected SiteSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <inheritdoc />
        [return: MarshalAs(UnmanagedType.U1)]
        override public bool Equals(object? obj)
        {
            // A null argument is never equal, and nothing is read from native memory.
            if (obj == null)
            {
              return false;
            }
            // Only another SiteSettings or a subclass can compare equal.
            if (!(obj is SiteSettings other))
            {
              return false;
            }
            // Site is compared by ordinal string value. Action is compared through its own Equals,
            // which compares nested fields rather than references.
            bool result = true
                && (Site == other.Site)
                && (Action.Equals(other.Action))
                ;
            // This keeps both wrappers reachable until the nested reads, including those made
            // through Action, have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.SiteSettings* GetNativePointer()
        {
            // The pointer points into memory owned by the holder. It must not outlive this
            // wrapper.
            return (ksde.SiteSettings*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить Site.
        /// </summary>
        public unsafe string Site
        {
            get
            {
                // This copies the native characters into a managed string, so the result stays
                // valid after the native data changes or is freed.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This holds the wrapper alive across the native read in the line above.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde
#pragma warning restore 1591
#nullable restore
