/*
 * Wraps a native traffic-monitor structure registered under id 1277636711.
 * OverallIncompleteSendSize is a read-write 64-bit value at offset 0. Equality covers that size
 * and SessionIncompleteSendCount.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [NativeStructInfo(Id = 1277636711)]
    public partial class Limits  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id must equal the attribute's value; the protected overloads serve derived wrappers
        /// with their own id.
        /// </summary>
        internal Limits(IStructHolder holder) : base(holder, 1277636711) {
        }

        
        internal unsafe Limits(IStructHolder owner, void* pointer) : base(owner, pointer, 1277636711) {
        }

        
        protected unsafe Limits(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected Limits(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.Limits* AsNativePointer() {
            return (traffic_processing.traffic_monitor.Limits*)base.GetNativeValue();
        }

        public unsafe ulong OverallIncompleteSendSize {
            get {
                // The eight bytes at the struct start are read as long and reinterpreted as ulong,
                // so a stored long.MinValue reads as 9223372036854775808.
                long num = *((long*)(this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((ulong)(num));
            }
            // Stores the same bit pattern, so a value above long.MaxValue survives a
            // write-then-read round trip unchanged.
            set {
                *((long*)(this.GetNativeValue())) = ((long)(value));
                GC.KeepAlive(this);
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            Limits cast = (obj as Limits);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            // SessionIncompleteSendCount is read only when the sizes already match.
            if (((this.OverallIncompleteSendSize == cast.OverallIncompleteSendSize) 
                        && (this.SessionIncompleteSendCount == cast.SessionIncompleteSendCount))) {
                retVal = true;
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
