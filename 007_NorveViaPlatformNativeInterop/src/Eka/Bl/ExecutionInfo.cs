using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 3548796741u)]
    public partial class ExecutionInfo : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal ExecutionInfo(IStructHolder holder) : base(holder, (uint)3548796741)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ExecutionInfo(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)3548796741)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe ExecutionInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected ExecutionInfo(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another ExecutionInfo or a subclass can compare equal.
            if (!(obj is ExecutionInfo other))
            {
              return false;
            }
            // Name, Parameters and Verb must all match. The comparison is an ordinal string
            // comparison, so it is case-sensitive.
            bool result = true
                && (Name == other.Name)
                && (Parameters == other.Parameters)
                && (Verb == other.Verb)
                ;
            // This keeps both wrappers alive until the string reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe bl.ExecutionInfo* GetNativePointer()
        {
            // The pointer must not be used after the holder is released.
            return (bl.ExecutionInfo*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить Name.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // This copies the native characters into a managed string.
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // This keeps the wrapper alive until the copy has completed.
                GC.KeepAlive(this);
                return _result;
            }
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Bl
#pragma warning restore 1591
#nullable restore
