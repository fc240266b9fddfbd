/*
 * Wraps a native browser SSL-problem description as an EkaStruct with struct id 4243567173.
 * ProblemId reads and writes the record's leading integer directly through the pointer, and Equals
 * compares five descriptive members in turn. BrowserSslProblemBalloon exposes this type through a
 * view built on its own holder and pointer.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4243567173u)]
    public partial class BrowserSslProblemInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors register this type's id, and the protected pair lets a
        /// subclass pass its own.
        /// </summary>
        internal BrowserSslProblemInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 4243567173u)
        {
        }

        internal unsafe BrowserSslProblemInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 4243567173u)
        {
        }

        protected unsafe BrowserSslProblemInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BrowserSslProblemInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.BrowserSslProblemInfo* AsNativePointer()
        {
            return (bl.BrowserSslProblemInfo*)GetNativeValue();
        }

        public unsafe uint ProblemId
        {
            get
            {
                // ProblemId is the first four bytes of the record, stored as int and reinterpreted
                // as uint. In the default unchecked context a stored -1 reads as 4294967295, and
                // writing 4294967295 stores -1, so the bit pattern survives a round trip.
                uint result = (uint)(*((int*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                (*((int*)GetNativeValue())) = ((int)value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.Bl.BrowserSslProblemInfo nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.Bl.BrowserSslProblemInfo);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // The checks short-circuit: ProblemId, then ProblemType, then BrowserName,
            // BrowserImagePath and Profile. Because of the order, an ID mismatch skips every later
            // read.
            if ((((this.ProblemId == nativeobj.ProblemId) 
                        && (this.ProblemType == nativeobj.ProblemType)) 
                        && ((nativeobj.BrowserName == this.BrowserName) 
                        && ((nativeobj.BrowserImagePath == this.BrowserImagePath) 
                        && (nativeobj.Profile == this.Profile)))))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the last property read has returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
