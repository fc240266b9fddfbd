/*
 * Wraps a native ksde request struct that exposes no fields here, offering only constructors that
 * bind a holder or a pointer under this type's id, a typed-pointer accessor, and an Equals
 * override.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 2957010482u)]
    public class PromotionIpProtectionRequest : EkaStruct, IUnknownStruct
    {
        internal PromotionIpProtectionRequest(IStructHolder holder) : base(holder, 2957010482u)
        {
        }

        internal unsafe PromotionIpProtectionRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 2957010482u)
        {
        }

        protected unsafe PromotionIpProtectionRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PromotionIpProtectionRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.PromotionIpProtectionRequest* v()
        {
            return (ksde.PromotionIpProtectionRequest*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            // With no fields to compare, any non-null instance of this type or a subclass is equal
            // to this one, whatever its native memory holds.
            if (obj == null)
            {
                return false;
            }
            if (obj is not PromotionIpProtectionRequest)
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }

    }
}
