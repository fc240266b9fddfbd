/*
 * Wraps a native record of five flags that describe which kinds of file change are meant. Created
 * is read and written in place as the byte at the struct's start. Equals treats two records as
 * equal only when Created, Changed, Deleted, SecurityChanged and AttributesChanged all match, and
 * it stops at the first flag that differs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.SystemIntegrityMonitor.FileModificationType"/>
    [NativeStructInfo(Id = 1067864224U)]
    public unsafe partial class FileModificationType : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind the wrapper to this type's NativeStructInfo id, and the
        /// protected ones let a derived class pass another id.
        /// </summary>
        unsafe internal FileModificationType(IStructHolder holder) : base(holder, 1067864224U) { }
        unsafe internal FileModificationType(IStructHolder owner, void* pointer) : base(owner, pointer, 1067864224U) { }
        protected unsafe FileModificationType(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FileModificationType(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the typed native pointer without KeepAlive, so the caller must keep this wrapper
        /// alive meanwhile.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.FileModificationType* FileModificationNativePointer() {
            return ((ksc_settings_compatibility.SystemIntegrityMonitor.FileModificationType*)this.GetNativeValue());
        }

        /// <summary>
        /// Признак создания файла
        /// </summary>
        public unsafe bool Created
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                // The byte is compared with zero, so any nonzero value, such as 1 or 255, reads as
                // true.
                bool tmp = (*((byte*)this.GetNativeValue()))!=0;
                GC.KeepAlive(this);
                return tmp;
            }
            // The setter writes one C# bool byte at the same address the getter reads.
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                (*((bool*)this.GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            FileModificationType tmp = obj as FileModificationType;
            if (tmp == null)
                return false;
            bool result;
            // The five flags are compared in declaration order. If Created already differs, the
            // other four are not read.
            if (Created == tmp.Created && 
                Changed == tmp.Changed && 
                Deleted == tmp.Deleted && 
                SecurityChanged == tmp.SecurityChanged && 
                AttributesChanged == tmp.AttributesChanged) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
