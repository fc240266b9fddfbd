/*
 * Exposes a native ksde request struct whose only managed surface is construction from a holder or
 * from an owner plus pointer, the typed pointer returned by v(), and equality; no field accessors
 * are defined.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 4123011615u)]
    public class PromotionOtherDevicesInstallationRequest : EkaStruct, IUnknownStruct
    {
        internal PromotionOtherDevicesInstallationRequest(IStructHolder holder) : base(holder, 4123011615u)
        {
        }

        internal unsafe PromotionOtherDevicesInstallationRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 4123011615u)
        {
        }

        protected unsafe PromotionOtherDevicesInstallationRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PromotionOtherDevicesInstallationRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.PromotionOtherDevicesInstallationRequest* v()
        {
            return (ksde.PromotionOtherDevicesInstallationRequest*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            // Equality depends only on type: null yields false, and any object that is this class
            // or derives from it yields true, since no native field is read.
            if (obj == null)
            {
                return false;
            }
            if (obj is not PromotionOtherDevicesInstallationRequest)
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }

    }
}
