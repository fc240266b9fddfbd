/*
 * Wraps a native monitoring-task configuration record as an EkaStruct with struct id 109774331.
 * IsStartAllowed reads and writes a flag directly in the record's memory, and Equals combines that
 * flag with a Settings comparison. Every read or write goes through GetNativeValue and is followed
 * by GC.KeepAlive, so the wrapper cannot become unreachable while its raw pointer is being
 * dereferenced.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 109774331u)]
    public partial class MonitoringTaskConfig : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to this type's own value. The protected ones accept
        /// an id, so a subclass can register its own id through the same base constructors.
        /// </summary>
        internal MonitoringTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 109774331u)
        {
        }

        internal unsafe MonitoringTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 109774331u)
        {
        }

        protected unsafe MonitoringTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MonitoringTaskConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe app_core.facade.MonitoringTaskConfig* AsNativePointer()
        {
            return (app_core.facade.MonitoringTaskConfig*)GetNativeValue();
        }

        public unsafe bool IsStartAllowed
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // The flag is the first byte of the native record: the pointer is read as bool*
                // with no offset, and the setter writes that same byte. Each get reads memory
                // afresh, so a change made elsewhere is seen on the next read.
                bool result = (*((bool*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }

            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(((bool*)GetNativeValue())) = value;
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
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfig nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfig);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // IsStartAllowed is compared first, and Settings.Equals runs only when the flags
            // match. Any subclass instance passes the as-cast above, so only these two members
            // decide the result.
            if (((this.IsStartAllowed == nativeobj.IsStartAllowed) 
                        && this.Settings.Equals(nativeobj.Settings)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both objects are held reachable until all property reads on them have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
