/*
 * Wraps a native execution-result record as an EkaStruct with struct id 4293429785. The
 * constructors attach the wrapper to a holder, sometimes with a raw pointer, StopReason reads the
 * record through Module1.xik, and Equals compares the stop data field by field. Each native access
 * is followed by GC.KeepAlive, so the wrapper stays reachable while the raw pointer from
 * GetNativeValue is in use.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4293429785u)]
    public partial class ExecutionResult : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors always pass this type's id. The protected pair takes the
        /// id from the caller, so a derived wrapper can reuse the same base constructors.
        /// </summary>
        internal ExecutionResult(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 4293429785u)
        {
        }

        internal unsafe ExecutionResult(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 4293429785u)
        {
        }

        protected unsafe ExecutionResult(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExecutionResult(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe app_core.facade.ExecutionResult* AsNativePointer()
        {
            return (app_core.facade.ExecutionResult*)GetNativeValue();
        }

        public unsafe uint StopReason
        {
            get
            {
                // The record pointer is recast as NativeExecutionResult and handed to Module1.xik;
                // nothing is cached, so every get reads the current native value.
                uint result = Module1.xik((NativeLayouts.NativeExecutionResult*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ExecutionResult nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ExecutionResult);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // The checks short-circuit in this order: StopReason, then StopInitiator, then
            // Error.Equals, and the first mismatch skips the later reads. An instance of any
            // subclass passes the as-cast above and is judged on these fields only.
            if ((((this.StopReason == nativeobj.StopReason) 
                        && (this.StopInitiator == nativeobj.StopInitiator)) 
                        && this.Error.Equals(nativeobj.Error)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until every property read made on them has returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
