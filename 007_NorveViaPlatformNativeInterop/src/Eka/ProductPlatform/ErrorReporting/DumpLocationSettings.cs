/*
 * Wraps native error-reporting settings that name where dumps go: a product dump folder, a system
 * minidump folder and a system dump file name. ProductDumpFolder is copied from native memory on
 * each read, and Equals compares the three values by ordinal string equality.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NativeStructInfo(Id = 4249729026u)]
    public partial class DumpLocationSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo attribute above; subclasses use
        /// the protected overloads to pass their own.
        /// </summary>
        internal DumpLocationSettings(IStructHolder holder)
            : base(holder, 4249729026u)
        {
        }

        internal unsafe DumpLocationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4249729026u)
        {
        }

        protected unsafe DumpLocationSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected DumpLocationSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product_platform.error_reporting.DumpLocationSettings* NativePointer()
        {
            return (global::product_platform.error_reporting.DumpLocationSettings*)GetNativeValue();
        }

        public unsafe string ProductDumpFolder
        {
            get
            {
                // new string copies the characters, so callers get a managed value that does not
                // depend on the native buffer.
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DumpLocationSettings other = obj as DumpLocationSettings;
            if (other == null)
            {
                return false;
            }
            bool result;
            // Paths compare case-sensitively here, so C:\Dumps and c:\dumps count as different
            // folders.
            if (ProductDumpFolder == other.ProductDumpFolder && SystemMiniDumpFolder == other.SystemMiniDumpFolder && SystemDumpFileName == other.SystemDumpFileName)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers are held reachable until all three fields have been read from native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
