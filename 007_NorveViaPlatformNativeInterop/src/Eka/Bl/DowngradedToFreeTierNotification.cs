/*
 * Wraps a native downgrade-notification struct that carries no compared fields, so equality
 * reduces to a type check. The constructors attach a holder or pointer under the fixed struct id,
 * and GetNativePointer hands internal callers the typed native address.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Internal notification about downgrade to free tier. This value of structure is intended to be used with IBlSipEvents.ShowNotification method only.</summary>
    [NativeStructInfo(Id = 1648769775)]
    public class DowngradedToFreeTierNotification : EkaStruct, IUnknownStruct
    {
        internal DowngradedToFreeTierNotification(IStructHolder holder) : base(holder, 1648769775U)
        {
        }

        internal unsafe DowngradedToFreeTierNotification(IStructHolder owner, void* pointer) : base(owner, pointer, 1648769775U)
        {
        }

        protected unsafe DowngradedToFreeTierNotification(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DowngradedToFreeTierNotification(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop calls; it is only meaningful while this
        /// wrapper keeps its holder's storage alive.
        /// </summary>
        internal unsafe bl.DowngradedToFreeTierNotification* GetNativePointer()
        {
            return (bl.DowngradedToFreeTierNotification*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as DowngradedToFreeTierNotification;
            if (it == null)
            {
                return false;
            }
            // Every DowngradedToFreeTierNotification equals every other one, because the only
            // checks made are for null and for the right type.
            var result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
