/*
 * Wraps a native structure registered under id 781329937. RebootReason is a read-write 32-bit
 * integer at offset 0. Equality covers RebootReason, ProcessReboot and WasAlertSuppressed.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 781329937)]
    public partial class RebootProductRequest  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id equals the attribute's value; keep them matched.
        /// </summary>
        internal RebootProductRequest(IStructHolder holder) : base(holder, 781329937) {
        }

        
        internal unsafe RebootProductRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 781329937) {
        }

        
        protected unsafe RebootProductRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected RebootProductRequest(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe bl.RebootProductRequest* AsNativePointer() {
            return (bl.RebootProductRequest*)base.GetNativeValue();
        }

        public unsafe uint RebootReason {
            get {
                // The four bytes at the struct start are read as int and reinterpreted as uint
                // under default unchecked conversion, so a stored -1 returns 4294967295.
                int num = *((int*)(this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((uint)(num));
            }
            // Writes the same bits back, so 4294967295 is stored as -1 and reads back unchanged.
            set {
                *((int*)(this.GetNativeValue())) = ((int)(value));
                GC.KeepAlive(this);
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            RebootProductRequest cast = (obj as RebootProductRequest);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            // Compared in order, stopping at the first mismatch; later members are not read once
            // one differs.
            if (((this.RebootReason == cast.RebootReason) 
                        && ((this.ProcessReboot == cast.ProcessReboot) 
                        && (this.WasAlertSuppressed == cast.WasAlertSuppressed)))) {
                retVal = true;
            }
            else {
                retVal = false;
            }
            // Ensures neither wrapper is collected until the comparison's native reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
