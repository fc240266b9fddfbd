/*
 * Wraps a native vulnerability entry for managed callers. The constructors forward either a holder
 * or an owner plus a native pointer to EkaStruct. FileName copies native characters into a managed
 * string. Equals compares four properties directly and never calls a base Equals, so the wrapper's
 * identity and owner play no part.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3394986492u)]
    public partial class Vulnerability : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the same number as the NativeStructInfo attribute. The
        /// protected pair lets a derived type pass its own id.
        /// </summary>
        internal Vulnerability(IStructHolder holder) : base(holder, 3394986492u) {}
        internal unsafe Vulnerability(IStructHolder owner, void* pointer) : base(owner, pointer, 3394986492u) {}
        protected unsafe Vulnerability(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Vulnerability(IStructHolder holder, uint id) : base(holder, id) {}
            
        /// <summary>
        /// Returns the address from GetNativeValue typed as the native vulnerability struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.Vulnerability* GetNativePointer() { return (product.subsystem.reporting.Vulnerability*)this.GetNativeValue(); }
        /// <summary>
        /// Treats the address from GetNativeValue as a NativeCharBuffer and reads its characters
        /// through Module1.ReadNativeChars. A new managed string is built from them, and the
        /// wrapper is kept alive until that read is done.
        /// </summary>
        public unsafe string FileName { get { var result = new String(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue()))); GC.KeepAlive(this); return result; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // Any object that is not a Vulnerability or derived from it fails the cast and
            // compares unequal.
            Vulnerability objTyped = obj as Vulnerability;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Equality rests only on FileName, FilePath, DetectionDate and VulnCount, in that
            // order. FileName is a string, so == compares it ordinally, and two null names count
            // as equal.
            bool result = this.FileName == objTyped.FileName && this.FilePath == objTyped.FilePath && this.DetectionDate == objTyped.DetectionDate && this.VulnCount == objTyped.VulnCount;

            // Keeps this and obj reachable while the getters above read native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
