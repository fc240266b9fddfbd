/*
 * Wraps native balloon data about a process whose operation was blocked. Its equality compares
 * BlockedOperation and ProcessDescription. The constructors attach a holder or pointer under the
 * fixed struct id.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Reconstructed data for balloon notify about process blocking operation</summary>
    [NativeStructInfo(Id = 692333015)]
    public partial class WeakSettingsProcessBlocksOperationBalloonData : EkaStruct, IUnknownStruct
    {
        internal WeakSettingsProcessBlocksOperationBalloonData(IStructHolder holder) : base(holder, 692333015U)
        {
        }

        internal unsafe WeakSettingsProcessBlocksOperationBalloonData(IStructHolder owner, void* pointer) : base(owner, pointer, 692333015U)
        {
        }

        protected unsafe WeakSettingsProcessBlocksOperationBalloonData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected WeakSettingsProcessBlocksOperationBalloonData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop; keep the wrapper reachable while it is used.
        /// </summary>
        internal unsafe bl.WeakSettingsProcessBlocksOperationBalloonData* GetNativePointer()
        {
            return (bl.WeakSettingsProcessBlocksOperationBalloonData*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as WeakSettingsProcessBlocksOperationBalloonData;
            if (it == null)
            {
                return false;
            }
            // Both members are compared with ==, so ProcessDescription equality follows that
            // type's == operator; BlockedOperation is checked first and a mismatch skips the
            // second read.
            var result = (this.BlockedOperation == it.BlockedOperation && this.ProcessDescription == it.ProcessDescription);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
