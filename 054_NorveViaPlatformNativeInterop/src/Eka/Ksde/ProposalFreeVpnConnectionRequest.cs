/*
 * Wraps a native ksde request struct for a free VPN connection proposal, exposing its traffic
 * limit as an unsigned 64-bit value that is read from and written to the native field in place.
 * Equals compares the Action member together with the traffic limit.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 3167510844u)]
    public partial class ProposalFreeVpnConnectionRequest : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind this type's fixed id, the same one given in the
        /// NativeStructInfo attribute; the protected ones take an id so a derived type can pass its
        /// own.
        /// </summary>
        internal ProposalFreeVpnConnectionRequest(IStructHolder holder) : base(holder, 3167510844u)
        {
        }

        internal unsafe ProposalFreeVpnConnectionRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3167510844u)
        {
        }

        protected unsafe ProposalFreeVpnConnectionRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProposalFreeVpnConnectionRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.ProposalFreeVpnConnectionRequest* v()
        {
            return (ksde.ProposalFreeVpnConnectionRequest*)m_holder.GetValue();
        }

        public unsafe UInt64 TrafficLimitBytes
        {
            get
            {
                // The native field is a signed 64-bit integer and the cast reinterprets its bits,
                // so a stored -1 reads as UInt64.MaxValue and a written UInt64.MaxValue is stored
                // as -1.
                UInt64 result = (UInt64)((ksde.ProposalFreeVpnConnectionRequest*)m_holder.GetValue())->@TrafficLimitBytes;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                ((ksde.ProposalFreeVpnConnectionRequest*)m_holder.GetValue())->@TrafficLimitBytes = (Int64)(value);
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
            ProposalFreeVpnConnectionRequest? instance = obj as ProposalFreeVpnConnectionRequest;
            if (instance == null)
            {
                return false;
            }
            bool result;
            // Action is checked before the traffic limit, and && skips the limit read once Action
            // differs; the if/else only turns that test into the result.
            if (Action == instance.Action && TrafficLimitBytes == instance.TrafficLimitBytes)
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
