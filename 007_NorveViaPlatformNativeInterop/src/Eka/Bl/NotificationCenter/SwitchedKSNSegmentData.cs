/*
 * Wraps the native notification-center structure registered under id 106125200 and gives it value
 * equality over KsnSegment and KsnSegmentName.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 106125200)]
    public partial class SwitchedKSNSegmentData  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// Same id as the attribute; the protected overloads let derived wrappers register a
        /// different id.
        /// </summary>
        internal SwitchedKSNSegmentData(IStructHolder holder) : base(holder, 106125200) {
        }

        
        internal unsafe SwitchedKSNSegmentData(IStructHolder owner, void* pointer) : base(owner, pointer, 106125200) {
        }

        
        protected unsafe SwitchedKSNSegmentData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected SwitchedKSNSegmentData(IStructHolder holder, uint id) : base(holder, id) {
        }

        /// <summary>
        /// Returns the base address retyped, not a copy, so edits through it are seen by this
        /// wrapper's members.
        /// </summary>
        internal unsafe bl.notification_center.SwitchedKSNSegmentData* AsNativePointer() {
            return (bl.notification_center.SwitchedKSNSegmentData*)base.GetNativeValue();
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            SwitchedKSNSegmentData cast = (obj as SwitchedKSNSegmentData);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            // KsnSegmentName is read only if KsnSegment already matches. An instance of a derived
            // type passes the cast and is judged on these two members only.
            if (((this.KsnSegment == cast.KsnSegment) 
                        && (this.KsnSegmentName == cast.KsnSegmentName))) {
                retVal = true;
            }
            else {
                retVal = false;
            }
            // Prevents collection of either wrapper before the comparison's native reads end.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
