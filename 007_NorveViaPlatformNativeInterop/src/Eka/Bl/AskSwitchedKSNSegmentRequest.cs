/*
 * Wraps a native structure registered under id 3983087666 and gives it value equality over
 * KsnSegment and KsnSegmentName. The internal constructors fix the id to the attribute's value.
 * The protected ones let a derived wrapper pass its own id.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 3983087666)]
    public partial class AskSwitchedKSNSegmentRequest  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id passed here must match the NativeStructInfo attribute above, so change both
        /// together.
        /// </summary>
        internal AskSwitchedKSNSegmentRequest(IStructHolder holder) : base(holder, 3983087666) {
        }

        
        internal unsafe AskSwitchedKSNSegmentRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3983087666) {
        }

        
        protected unsafe AskSwitchedKSNSegmentRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected AskSwitchedKSNSegmentRequest(IStructHolder holder, uint id) : base(holder, id) {
        }

        /// <summary>
        /// Casts the address from GetNativeValue to the layout type without copying, so writes
        /// through the result change the data this wrapper reads.
        /// </summary>
        internal unsafe bl.AskSwitchedKSNSegmentRequest* AsNativePointer() {
            return (bl.AskSwitchedKSNSegmentRequest*)base.GetNativeValue();
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Any other type yields null and compares unequal, while a derived instance passes and
            // is judged on these two members alone.
            AskSwitchedKSNSegmentRequest cast = (obj as AskSwitchedKSNSegmentRequest);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            // KsnSegmentName is read only when KsnSegment already matches.
            if (((this.KsnSegment == cast.KsnSegment) 
                        && (this.KsnSegmentName == cast.KsnSegmentName))) {
                retVal = true;
            }
            else {
                retVal = false;
            }
            // Holds both wrappers reachable until the native reads above finish.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
