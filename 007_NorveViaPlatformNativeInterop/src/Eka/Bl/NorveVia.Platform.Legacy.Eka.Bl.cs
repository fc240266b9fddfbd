/*
 * Wraps two native records as managed objects over memory reached through GetNativeValue.
 * CertificateSelectParams exposes a read-only string read from a character buffer at its own
 * address. CertificatePinRequestParams reaches its nested CertificateSelectParams at that same
 * address and builds a fresh wrapper over the shared holder on each read; its setter passes both
 * addresses to Module1.AssignNativeChars. Each Equals rejects null and other types first, then
 * compares fields in order.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{

    [NativeStructInfo(Id = 192490045)]
    public class CertificateSelectParams : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CertificateSelectParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 192490045)
        {
        }

        internal unsafe CertificateSelectParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 192490045)
        {
        }

        protected unsafe CertificateSelectParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CertificateSelectParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.CertificateSelectParams* GetNativeStructPointer()
        {
            return (bl.CertificateSelectParams*)GetNativeValue();
        }

        public unsafe string ServerName
        {
            get
            {
                // Module1.ReadNativeChars reads the character buffer at the record's address, and
                // a managed string is built from what it returns.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            CertificateSelectParams other = obj as CertificateSelectParams;

            // Casting to object makes this a plain reference null test that no user-defined ==
            // operator can change. It also catches an obj of an unrelated type, which the as cast
            // has turned into null.
            if ((object)other == null)
            {
                return false;
            }

            // String == compares contents ordinally, so two wrappers over different memory with
            // the same server name are equal.
            bool result = this.ServerName == other.ServerName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 682564253)]
    public partial class CertificatePinRequestParams : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CertificatePinRequestParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 682564253)
        {
        }

        internal unsafe CertificatePinRequestParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 682564253)
        {
        }

        protected unsafe CertificatePinRequestParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CertificatePinRequestParams(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.CertificatePinRequestParams* GetNativeStructPointer()
        {
            return (bl.CertificatePinRequestParams*)GetNativeValue();
        }

        public unsafe CertificateSelectParams CertificateParams
        {
            get
            {
                // The nested record sits at offset zero of this one, so its wrapper is built over
                // the same address and the same m_holder. A new wrapper is created on every get.
                bl.CertificatePinRequestParams* p = (bl.CertificatePinRequestParams*)(GetNativeValue());
                CertificateSelectParams result = new CertificateSelectParams(m_holder, p);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                void* p = value.NativeValue;
                // The destination is this record's buffer and the source is value's, both viewed
                // as character buffers at their starting addresses.
                Module1.AssignNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()), (NativeLayouts.types.NativeCharBuffer*)(p));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            CertificatePinRequestParams other = obj as CertificatePinRequestParams;

            if ((object)other == null)
            {
                return false;
            }

            // CertificateParams returns a new wrapper on each call, so a reference test would
            // always fail; Equals compares their contents instead.
            bool result = this.CertificateParams.Equals(other.CertificateParams) &&
            this.CertificateName == other.CertificateName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
