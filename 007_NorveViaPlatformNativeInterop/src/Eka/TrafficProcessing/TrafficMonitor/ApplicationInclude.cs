/*
 * Read-only wrapper over a native traffic-monitor structure registered under id 310526621 whose
 * Path is copied from offset 0; two instances are equal exactly when their Paths match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    /// <summary>
    /// The id in the attribute is the one each internal constructor passes to the base.
    /// </summary>
    [NativeStructInfo(Id = 310526621)]
    public class ApplicationInclude  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        internal ApplicationInclude(IStructHolder holder) : base(holder, 310526621) {
        }

        
        internal unsafe ApplicationInclude(IStructHolder owner, void* pointer) : base(owner, pointer, 310526621) {
        }

        
        protected unsafe ApplicationInclude(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected ApplicationInclude(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.ApplicationInclude* AsNativePointer() {
            return (traffic_processing.traffic_monitor.ApplicationInclude*)base.GetNativeValue();
        }

        public unsafe string Path {
            get {
                // Each read builds a new managed string from the character buffer at the struct
                // start.
                string str = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(this.GetNativeValue()))));
                GC.KeepAlive(this);
                return str;
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            ApplicationInclude cast = (obj as ApplicationInclude);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            string right0 = cast.Path;
            // Ordinal and case-sensitive: two paths that differ only in letter case compare
            // unequal.
            retVal = (this.Path == right0);
            // Keeps both wrappers reachable until the native Path reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
