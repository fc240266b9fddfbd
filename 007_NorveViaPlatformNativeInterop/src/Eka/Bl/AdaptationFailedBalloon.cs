/*
 * Wraps a native balloon struct for a VPN adaptation failure that has no fields taking part in
 * equality. As a result, any two instances of this type compare equal whatever their native
 * contents. The constructors only attach a holder or pointer under the fixed struct id.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Reconstructed data for balloon notify about VPN adaptation failure</summary>
    [NativeStructInfo(Id = 53063296)]
    public class AdaptationFailedBalloon : EkaStruct, IUnknownStruct
    {
        internal AdaptationFailedBalloon(IStructHolder holder) : base(holder, 53063296U)
        {
        }

        internal unsafe AdaptationFailedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 53063296U)
        {
        }

        protected unsafe AdaptationFailedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AdaptationFailedBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed view of the native address, used by internal interop code.
        /// </summary>
        internal unsafe bl.AdaptationFailedBalloon* GetNativePointer()
        {
            return (bl.AdaptationFailedBalloon*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as AdaptationFailedBalloon;
            if (it == null)
            {
                return false;
            }
            // With no fields to compare, the type test above is the only check: null or any other
            // type gives false, and anything else gives true.
            var result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
