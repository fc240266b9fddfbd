/*
 * Wraps a native traffic-monitor structure registered under id 3093138574 that pairs an Enabled
 * flag at offset 0 with a Description and an ApplicationExclude value. Equality requires all three
 * to match. The value check goes to ApplicationExclude's own comparison of Path, Hash and endpoint
 * list.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [NativeStructInfo(Id = 3093138574)]
    public partial class ApplicationExcludeView  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id matches the attribute; the protected overloads let a derived wrapper use another.
        /// </summary>
        internal ApplicationExcludeView(IStructHolder holder) : base(holder, 3093138574) {
        }

        
        internal unsafe ApplicationExcludeView(IStructHolder owner, void* pointer) : base(owner, pointer, 3093138574) {
        }

        
        protected unsafe ApplicationExcludeView(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected ApplicationExcludeView(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.ApplicationExcludeView* AsNativePointer() {
            return (traffic_processing.traffic_monitor.ApplicationExcludeView*)base.GetNativeValue();
        }

        public unsafe bool Enabled {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                // Enabled is the first byte of the struct, read through a one-byte bool pointer.
                bool flag = *((bool*)(this.GetNativeValue()));
                GC.KeepAlive(this);
                return flag;
            }
            // The setter writes that byte in place, with nothing buffered on the managed side.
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
            ApplicationExcludeView cast = (obj as ApplicationExcludeView);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            ApplicationExclude right1;
            string right2;
            // Enabled is checked first; Description and Value are read only when the earlier
            // members match.
            if ((this.Enabled == cast.Enabled)) {
                right2 = cast.Description;
                if ((this.Description == right2)) {
                    right1 = cast.Value;
                    // Calls the virtual Equals of the wrapped ApplicationExclude, so entries match
                    // only if Path, Hash and endpoints match. this.Value must be non-null, while a
                    // null cast.Value just gives false through the null check there.
                    if (this.Value.Equals(right1)) {
                        retVal = true;
                    }
                    else {
                        retVal = false;
                    }
                }
                else {
                    retVal = false;
                }
            }
            else {
                retVal = false;
            }
            // Keeps both views reachable until the result is known, so their native memory stays
            // readable for the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
