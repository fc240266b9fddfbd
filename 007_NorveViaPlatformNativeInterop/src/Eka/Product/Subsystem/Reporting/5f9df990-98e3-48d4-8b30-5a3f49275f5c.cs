/*
 * Wraps a native malware entry for managed callers. The constructors forward either a holder or an
 * owner plus a native pointer to EkaStruct. ObjectName copies the native characters into a managed
 * string. Equals compares four properties directly and never calls a base Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3543966351u)]
    public partial class Malware : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the same number as the NativeStructInfo attribute. The
        /// protected pair lets a derived type pass its own id.
        /// </summary>
        internal Malware(IStructHolder holder) : base(holder, 3543966351u) {}
        internal unsafe Malware(IStructHolder owner, void* pointer) : base(owner, pointer, 3543966351u) {}
        protected unsafe Malware(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Malware(IStructHolder holder, uint id) : base(holder, id) {}
            
        internal unsafe product.subsystem.reporting.Malware* GetNativePointer() { return (product.subsystem.reporting.Malware*)this.GetNativeValue(); }
        /// <summary>
        /// Treats the address from GetNativeValue as a NativeCharBuffer, reads its characters
        /// through Module1.ReadNativeChars and builds a new managed string from them. The wrapper
        /// is kept alive until that read has finished.
        /// </summary>
        public unsafe string ObjectName { get { var result = new String(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue()))); GC.KeepAlive(this); return result; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            Malware objTyped = obj as Malware;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Equality rests only on ObjectName, FileName, FilePath and DetectionDate. ObjectName
            // is a string, so == compares characters ordinally, and two null names count as equal.
            bool result = this.ObjectName == objTyped.ObjectName && this.FileName == objTyped.FileName && this.FilePath == objTyped.FilePath && this.DetectionDate == objTyped.DetectionDate;

            // Prevents either wrapper from being collected while the property getters above are
            // still reading from native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
