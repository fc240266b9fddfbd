/*
 * Wraps a native ksde request struct that carries a network name and a writable remember flag,
 * read and written in place through the holder's pointer. The name is built by copying m_size
 * characters from the native buffer into a new managed string, so later changes in native memory
 * do not reach a string already returned. Equals compares the name, Action, one further member and
 * the flag.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 3924510575u)]
    public partial class ProposalInsecureWifiVpnConnectionRequest : EkaStruct, IUnknownStruct
    {
        internal ProposalInsecureWifiVpnConnectionRequest(IStructHolder holder) : base(holder, 3924510575u)
        {
        }

        internal unsafe ProposalInsecureWifiVpnConnectionRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3924510575u)
        {
        }

        protected unsafe ProposalInsecureWifiVpnConnectionRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProposalInsecureWifiVpnConnectionRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.ProposalInsecureWifiVpnConnectionRequest* v()
        {
            return (ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue();
        }

        public unsafe string Network
        {
            get
            {
                // The character count comes from m_size rather than from a terminator, so embedded
                // nulls are kept and a size of 0 gives an empty string; the pointer is fetched
                // twice, once for the buffer and once for the size.
                string result = new string((char*)((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@Network.@m_buf, 0, (int)((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@Network.@m_size);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool RememberAction
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A non-zero byte reads as true, and the setter writes 1 or 0 as a signed byte.
                bool result = ((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@RememberAction!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@RememberAction = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is not ProposalInsecureWifiVpnConnectionRequest instance)
            {
                return false;
            }
            bool result;
            // The name comparison uses ordinal string equality and runs first, and && stops at the
            // first member that differs, so the later members are not read.
            if (Network == instance.Network && Action == instance.Action && SecurityWeakness == instance.SecurityWeakness && RememberAction == instance.RememberAction)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
