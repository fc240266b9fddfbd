/*
 * Wraps a native traffic-monitor structure registered under id 2733202265 with an Enabled flag at
 * offset 0, a Description and a Value. Two instances are equal when all three match, checked in
 * that order.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [NativeStructInfo(Id = 2733202265)]
    public partial class PortView  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id matches the attribute; the protected overloads let a derived wrapper pass its
        /// own.
        /// </summary>
        internal PortView(IStructHolder holder) : base(holder, 2733202265) {
        }

        
        internal unsafe PortView(IStructHolder owner, void* pointer) : base(owner, pointer, 2733202265) {
        }

        
        protected unsafe PortView(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected PortView(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.PortView* AsNativePointer() {
            return (traffic_processing.traffic_monitor.PortView*)base.GetNativeValue();
        }

        /// <summary>
        /// Enabled is the struct's first byte; get and set go straight through a one-byte bool
        /// pointer.
        /// </summary>
        public unsafe bool Enabled {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool flag = *((bool*)(this.GetNativeValue()));
                GC.KeepAlive(this);
                return flag;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *((bool*)(this.GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            PortView cast = (obj as PortView);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            string right1;
            // Description and Value are read only when the Enabled flags agree.
            if ((this.Enabled == cast.Enabled)) {
                right1 = cast.Description;
                // Value is compared with its type's ==, whereas the other view wrappers here call
                // Equals on a wrapped structure.
                if (((this.Description == right1) 
                            && (this.Value == cast.Value))) {
                    retVal = true;
                }
                else {
                    retVal = false;
                }
            }
            else {
                retVal = false;
            }
            // Holds both wrappers reachable until the comparison's native reads are complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
