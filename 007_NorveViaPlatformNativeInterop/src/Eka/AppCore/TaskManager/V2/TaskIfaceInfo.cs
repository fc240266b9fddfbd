/*
 * Wraps a native task interface info struct that lives in memory owned by an IStructHolder, and
 * exposes its leading 32-bit field as IfaceId. Every read and write goes straight through
 * GetNativeValue, so nothing is cached in the managed object. Equality is decided by IfaceId
 * together with StructId.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using task_manager_v2 = app_core.task_manager.v2;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>Task interface info</summary>
    [NativeStructInfo(Id = 2685678016)]
    public partial class TaskIfaceInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder and passes this type's fixed struct id to the base; the
        /// protected overloads let a subclass supply its own id instead.
        /// </summary>
        internal TaskIfaceInfo(IStructHolder holder) : base(holder, 2685678016U)
        {
        }

        internal unsafe TaskIfaceInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2685678016U)
        {
        }

        protected unsafe TaskIfaceInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TaskIfaceInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe task_manager_v2.TaskIfaceInfo* GetNativePointer()
        {
            return (task_manager_v2.TaskIfaceInfo*)GetNativeValue();
        }

        /// <summary>Own iface id</summary>
        public unsafe uint IfaceId
        {
            get
            {
                // The first four bytes are read as a signed int and reinterpreted as uint, so a
                // stored -1 reads back as 4294967295; KeepAlive keeps the wrapper reachable until
                // the raw read has finished.
                uint result = (uint)(*(int*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as TaskIfaceInfo;
            if (it == null)
            {
                return false;
            }
            // Two instances are equal only when both IfaceId and StructId match; a null or
            // non-TaskIfaceInfo argument has already returned false before any native memory is
            // read.
            var result = (this.IfaceId == it.IfaceId && this.StructId == it.StructId);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
