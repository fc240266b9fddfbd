/*
 * Wraps a native task settings struct without exposing any fields, so equality reduces to a type
 * check. The constructors attach a holder or raw pointer under this type's fixed struct id, and
 * GetNativePointer gives internal code the typed address.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using ai_task_base = bl.ai_task_base;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase
{
    /// <summary>Task`s basic configuration structure</summary>
    [NativeStructInfo(Id = 757002478)]
    public class TaskSettings : EkaStruct, IUnknownStruct
    {
        internal TaskSettings(IStructHolder holder) : base(holder, 757002478U)
        {
        }

        internal unsafe TaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 757002478U)
        {
        }

        protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TaskSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the holder's native value as the ai_task_base struct.
        /// </summary>
        internal unsafe ai_task_base.TaskSettings* GetNativePointer()
        {
            return (ai_task_base.TaskSettings*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as TaskSettings;
            if (it == null)
            {
                return false;
            }
            // No fields are compared, so any two TaskSettings instances are equal; only null or
            // another type yields false.
            var result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
