/*
 * Wraps a native traffic-monitor structure registered under id 2142651535 that pairs an Enabled
 * flag at offset 0 with a Description and an IpEndpointPair value. Equality needs all three to
 * match. The value check goes to IpEndpointPair, which compares remote and then local endpoints.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [NativeStructInfo(Id = 2142651535)]
    public partial class IpEndpointExcludeView  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id matches the attribute; the protected overloads let a derived wrapper use a
        /// different one.
        /// </summary>
        internal IpEndpointExcludeView(IStructHolder holder) : base(holder, 2142651535) {
        }

        
        internal unsafe IpEndpointExcludeView(IStructHolder owner, void* pointer) : base(owner, pointer, 2142651535) {
        }

        
        protected unsafe IpEndpointExcludeView(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected IpEndpointExcludeView(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.IpEndpointExcludeView* AsNativePointer() {
            return (traffic_processing.traffic_monitor.IpEndpointExcludeView*)base.GetNativeValue();
        }

        /// <summary>
        /// Enabled is the struct's first byte, read and written in place through a bool pointer.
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
            IpEndpointExcludeView cast = (obj as IpEndpointExcludeView);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            SystemInterceptors.ConnectionInterceptor.IpEndpointPair right1;
            string right2;
            // Compared in order: Enabled, then Description, then Value, with later members skipped
            // at the first mismatch.
            if ((this.Enabled == cast.Enabled)) {
                right2 = cast.Description;
                if ((this.Description == right2)) {
                    right1 = cast.Value;
                    // Calls IpEndpointPair's Equals, so views match only when both remote and
                    // local endpoints are equal. this.Value must be non-null here; a null
                    // cast.Value makes that Equals return false.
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
            // Keeps both views reachable until their native reads, including the nested endpoint
            // reads, have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
