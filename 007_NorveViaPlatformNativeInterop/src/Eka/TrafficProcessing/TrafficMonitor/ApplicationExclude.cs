/*
 * Wraps a native traffic-monitor structure registered under id 11389295 for an application entry.
 * The entry has a Path at offset 0, a Hash byte buffer and a list of optional IP endpoints.
 * Equality compares Path, then Hash byte by byte, then the endpoint list element by element,
 * stopping at the first difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    
    [NativeStructInfo(Id = 11389295)]
    public partial class ApplicationExclude  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// Uses the attribute's id; keep the two identical.
        /// </summary>
        internal ApplicationExclude(IStructHolder holder) : base(holder, 11389295) {
        }

        
        internal unsafe ApplicationExclude(IStructHolder owner, void* pointer) : base(owner, pointer, 11389295) {
        }

        
        protected unsafe ApplicationExclude(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected ApplicationExclude(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe traffic_processing.traffic_monitor.ApplicationExclude* AsNativePointer() {
            return (traffic_processing.traffic_monitor.ApplicationExclude*)base.GetNativeValue();
        }

        public unsafe string Path {
            get {
                // Path is copied out of the character buffer at the struct start into a new
                // managed string on every access.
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
            ApplicationExclude cast = (obj as ApplicationExclude);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            IList<_jk.Optional.Option<System.Net.IPEndPoint>> right1;
            FieldByteBuffer right0;
            string right2 = cast.Path;
            // Ordinal, case-sensitive comparison: paths differing only in letter case are unequal.
            if ((this.Path == right2)) {
                right0 = cast.Hash;
                // SequenceEqual needs the same length and the same bytes in the same positions, so
                // a hash {1,2} does not equal {1,2,0}.
                if (Enumerable.SequenceEqual(this.Hash, right0)) {
                    right1 = cast.IpEndpoints;
                    // Also order-sensitive: the same endpoints listed in another order make the
                    // entries unequal.
                    if (Enumerable.SequenceEqual(this.IpEndpoints, right1)) {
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
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
