/*
 * Wraps a native ksde request struct that has no field accessors, offering only holder-based and
 * pointer-based construction under this type's id, a raw typed pointer through v(), and an Equals
 * override that ignores content.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 2117453246u)]
    public class ProposalPaidVpnConnectionRequest : EkaStruct, IUnknownStruct
    {
        internal ProposalPaidVpnConnectionRequest(IStructHolder holder) : base(holder, 2117453246u)
        {
        }

        internal unsafe ProposalPaidVpnConnectionRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 2117453246u)
        {
        }

        protected unsafe ProposalPaidVpnConnectionRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProposalPaidVpnConnectionRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.ProposalPaidVpnConnectionRequest* v()
        {
            return (ksde.ProposalPaidVpnConnectionRequest*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            // Null gives false, while any instance of this class or a subclass gives true, because
            // nothing in native memory is compared.
            if (obj == null)
            {
                return false;
            }
            if (obj is not ProposalPaidVpnConnectionRequest)
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }

    }
}
