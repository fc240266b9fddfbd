/*
 * Wraps a native traffic-monitor structure registered under id 1924484381. ProtocolId is a
 * read-write 32-bit integer at offset 0, alongside a Ports list. Two instances are equal when the
 * ids match and the port lists hold the same values in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    
    [NativeStructInfo(Id = 1924484381)]
    public partial class ProtocolPorts  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id equals the attribute's value; derived wrappers use the protected overloads for
        /// another.
        /// </summary>
        internal ProtocolPorts(IStructHolder holder) : base(holder, 1924484381) {
        }

        
        internal unsafe ProtocolPorts(IStructHolder owner, void* pointer) : base(owner, pointer, 1924484381) {
        }

        
        protected unsafe ProtocolPorts(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected ProtocolPorts(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.ProtocolPorts* AsNativePointer() {
            return (traffic_processing.traffic_monitor.ProtocolPorts*)base.GetNativeValue();
        }

        public unsafe uint ProtocolId {
            get {
                // The four bytes at the struct start are reinterpreted as uint under default
                // unchecked conversion, so a stored -1 reads as 4294967295.
                int num = *((int*)(this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((uint)(num));
            }
            // Writes the same bits back, so any uint round-trips unchanged.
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
            ProtocolPorts cast = (obj as ProtocolPorts);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            IList<ushort> right1;
            // Ports is read from either side only when the protocol ids match.
            if ((this.ProtocolId == cast.ProtocolId)) {
                right1 = cast.Ports;
                // SequenceEqual is order- and length-sensitive: ports {80, 443} and {443, 80} are
                // unequal, and it throws ArgumentNullException if either list is null.
                if (Enumerable.SequenceEqual(this.Ports, right1)) {
                    retVal = true;
                }
                else {
                    retVal = false;
                }
            }
            else {
                retVal = false;
            }
            // Keeps both wrappers reachable until the native reads above finish.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
