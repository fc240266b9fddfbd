/*
 * Presents a native struct as an optional VpnProvider value and a list of VpnProviderSettings. The
 * optional value is decoded from the start of the struct by Module1.hjo, and the list is built
 * over the field at offset 8. Both properties are read-only and re-read native memory on every
 * access. Equals requires the same optional value and the same items in the same order.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;

    [NativeStructInfo (Id = 0x2909792Eu)]
    public class VpnProviderRegionalSettings : EkaStruct, IUnknownStruct
    {
        internal VpnProviderRegionalSettings (IStructHolder holder) : base (holder, 0x2909792Eu)
        {
        }

        internal unsafe VpnProviderRegionalSettings (IStructHolder owner, void* pointer) : base (owner, pointer, 0x2909792Eu)
        {
        }

        protected unsafe VpnProviderRegionalSettings (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected VpnProviderRegionalSettings (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::ksde.VpnProviderRegionalSettings* v ()
        {
            return (global::ksde.VpnProviderRegionalSettings*)m_holder.GetValue ();
        }

        public unsafe VpnProvider? PromoteProvider {
            get {
                // Module1.hjo receives the address of the start of the struct. Its result is a
                // nullable VpnProvider, so this property can return null.
                VpnProvider? result = Module1.hjo ((global::eka.ace*)m_holder.GetValue ());
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe global::System.Collections.Generic.IList<VpnProviderSettings> Items {
            get {
                void* pointer = ((byte*)m_holder.GetValue () + 8);
                // A new list wrapper over offset 8 is created on every read. Two reads are
                // therefore distinct instances and should be compared by contents, not by
                // reference.
                var result = new NorveVia.Platform.NativeInterop.Details.lv(new StructHolderFieldReference(m_holder, pointer));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as VpnProviderRegionalSettings;
            if (other == null) {
                return false;
            }
            // The nullable comparison treats two nulls as equal. SequenceEqual then calls
            // VpnProviderSettings.Equals on each pair in order, so the same items in a different
            // order compare unequal.
            bool result = ((this.PromoteProvider == (VpnProvider?)(other.PromoteProvider)) && 
                    (global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderSettings>((global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderSettings>)(this.Items), (global::System.Collections.Generic.IEnumerable<global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderSettings>)(other.Items))));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
