/*
 * Wraps a native threat report that holds two lists, local threat events and remote-connection
 * threat events, both read in place through the struct holder. Each getter turns a fixed byte
 * offset into the native struct into a field reference and wraps it in a typed list. Equals
 * compares the two lists in turn.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 169
// ReSharper disable once CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    [NativeStructInfo(Id = 1796565745u)]
    public unsafe partial class ThreatReport : EkaStruct, IUnknownStruct
    {
        internal ThreatReport(IStructHolder holder) : base(holder, 1796565745u) { }

        internal ThreatReport(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1796565745u) { }

        protected ThreatReport(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected ThreatReport(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// The cast is unchecked, so the holder must hold a native threat report.
        /// </summary>
        internal product.kart.threat_report.ThreatReport* v()
        {
            return (product.kart.threat_report.ThreatReport*)(m_holder.GetValue());
        }
        //list of threat events
        public IList<NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent> ThreatEvents
        {
            get
            {
                // ThreatEvents sits at offset zero, so the struct address is also the field
                // address.
                void* ptr = m_holder.GetValue();
                var r = new ThreatEventList(new StructHolderFieldReference(m_holder, ptr));
                
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
        //list of threat events related to remote connections
        public IList<NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent> RemoteThreatEvents
        {
            get
            {
                // RemoteThreatEvents starts 16 bytes into the struct, and this offset must match
                // the native layout. For a struct at address 1000, this list is read from address
                // 1016.
                void* ptr = (((byte*)(m_holder.GetValue())) + 16);
                var r = new RemoteThreatEventList(new StructHolderFieldReference(m_holder, ptr));
                
                // Keeps this wrapper reachable until the offset pointer has been wrapped.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var rhs = obj as ThreatReport;
            if (rhs == null) return false;

            // The && stops early, so when the local event lists differ, the remote lists are never
            // built or compared.
            var r = ThreatEvents.SequenceEqual(rhs.ThreatEvents) &&
 RemoteThreatEvents.SequenceEqual(rhs.RemoteThreatEvents);
            
            // Both wrappers stay reachable until both comparisons finish, since each list reads
            // through its owner's holder.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
