/*
 * Wraps a native client-settings record holding a service address, a port, two timeouts, a
 * certificate chain and a nested user-agent record, each at a fixed byte offset. The public
 * constructor asks NativePragueStruct.Create for a fresh record with this type's Id, and the
 * internal ones wrap an existing record. Scalars are read and written in place. Strings go out
 * through ei_to_cs and in through Module1.WriteNativeText. The chain and the user agent are
 * returned as wrappers bound to the same holder. Equals checks the cheap scalars first, then the
 * chain, then the user agent.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
    [NativeStructInfo(Id = 0xEA0ED712)]
    public class ClientSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record (the KSVLA settings pages fill one to connect to VIIS).
        /// </summary>
        public ClientSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xEA0ED712))
        { }

        /// <summary>
        /// The internal constructors fix this type's Id, and the protected ones accept another id
        /// for derived types.
        /// </summary>
        internal ClientSettings(IStructHolder holder) : this(holder, 0xEA0ED712)
        { }

        internal unsafe ClientSettings(IStructHolder owner, void* pointer) : this(owner, pointer, 0xEA0ED712)
        { }

        protected unsafe ClientSettings(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected ClientSettings(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe ksvla.viis.ClientSettings* v()
        {
            return (ksvla.viis.ClientSettings*)m_holder.GetValue();
        }

        public unsafe string ServiceAddress
        {
            get
            {
                // ServiceAddress is the text slot at offset 0, and ServicePort starts at 32, so
                // this slot spans the 32 bytes before it.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue()).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                // The setter writes at the same offset the getter reads from, treating the slot as
                // a NativeTextBuffer.
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)(((IntPtr)m_holder.GetValue()).ToPointer()), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt16 ServicePort
        {
            get
            {
                // The port is read as a 2-byte value at offset 32, and the next field begins at
                // 36.
                UInt16 ret_val = *((UInt16*)((IntPtr)m_holder.GetValue() + 32).ToPointer());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                UInt16 val = value;
                *((UInt16*)((IntPtr)m_holder.GetValue() + 32).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 ConnectionTimeOut
        {
            get
            {
                // Both timeouts are stored as signed ints and converted with unchecked casts, so
                // all 32 bits round-trip: setting 4294967295 stores -1, and reading -1 returns
                // 4294967295.
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 36).ToPointer());
                UInt32 ret_val = unchecked((UInt32)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 36).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 RequestTimeOut
        {
            get
            {
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 40).ToPointer());
                UInt32 ret_val = unchecked((uint)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 40).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<Certificate> CertificateChain
        {
            get
            {
                // The chain's native storage lies between offset 44 and the user agent at 60. The
                // list is bound to m_holder through the field reference, and a new wrapper is made
                // on each read.
                void* ptr = ((IntPtr)m_holder.GetValue() + 44).ToPointer();
                Details.NativeCertificateList ret_val = new Details.NativeCertificateList(new StructHolderFieldReference(m_holder, ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe UserAgentInfo UserAgent
        {
            get
            {
                ksvla.viis.ClientSettings* ptr = (ksvla.viis.ClientSettings*)m_holder.GetValue();
                // The returned UserAgentInfo shares this record's holder and points at offset 60,
                // so it reads the embedded record rather than a separate one.
                UserAgentInfo ret_val = new UserAgentInfo(m_holder, ((IntPtr)ptr + 60).ToPointer());
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                void* val = value.m_holder.GetValue();
                // The setter does not retarget the embedded record. Instead it passes both the
                // address at offset 60 and the value's own record to
                // marshaler.ClientSettings_UserAgent_set.
                marshaler.ClientSettings_UserAgent_set((ksvla.viis.UserAgentInfo*)((IntPtr)m_holder.GetValue() + 60).ToPointer(), (ksvla.viis.UserAgentInfo*)val);
                GC.KeepAlive(this);
                // value is kept alive as well, because a raw pointer into its record was handed to
                // the native call.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            ClientSettings other = obj as ClientSettings;
            if(other == null)
            {
                return false;
            }

            bool bRet = false;

            UserAgentInfo userAgent;
            IList<Certificate> otherCertificateChain;

            var otherServiceAddress = other.ServiceAddress;

            // && stops at the first mismatch, so the chain and the user agent are built only when
            // the address, the port and both timeouts agree.
            if (ServiceAddress == otherServiceAddress
                && ServicePort == other.ServicePort
                && ConnectionTimeOut == other.ConnectionTimeOut
                && RequestTimeOut == other.RequestTimeOut)
            {
                otherCertificateChain = other.CertificateChain;

                // SequenceEqual uses the default equality comparer, which calls Certificate.Equals
                // for each pair. Chains therefore match only when they have equal lengths and
                // byte-equal certificates in the same order.
                if (CertificateChain.SequenceEqual(otherCertificateChain))
                {
                    userAgent = UserAgent;
                    var otherUserAgent = other.UserAgent;

                    if (userAgent.Equals(otherUserAgent))
                    {
                        bRet = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
