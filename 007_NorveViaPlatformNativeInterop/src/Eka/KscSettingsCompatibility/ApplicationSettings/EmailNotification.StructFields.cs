/*
 * Exposes a native EmailNotification record as a managed EkaStruct tagged with type id
 * 3568150406u, or with an id a derived class supplies. The Enabled getter wraps a policy value
 * that shares this record's holder and start address. Equals compares twelve settings in a fixed
 * order, each through its own wrapper's Equals. Every method that touches native memory keeps its
 * managed objects reachable until the raw reads are done.
 */
using NativeLayouts.types;
using ksc_settings_compatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [NativeStructInfo(Id = 3568150406u)]
    public partial class EmailNotification : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The holder-only constructor fixes the type id at 3568150406u; the overloads below differ
        /// only in also passing an address or a caller-chosen id.
        /// </summary>
        internal EmailNotification(IStructHolder holder) : base(holder, 3568150406u)
        {
        }

        internal unsafe EmailNotification(IStructHolder owner, void* pointer) : base(owner, pointer, 3568150406u)
        {
        }

        protected unsafe EmailNotification(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected EmailNotification(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// The cast is unchecked, so it is only correct if this wrapper was built for the
        /// EmailNotification layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.EmailNotification* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.EmailNotification* result = (ksc_settings_compatibility.ApplicationSettings.EmailNotification*)GetNativeValue();
            return result;
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.EmailNotification* ptr = (ksc_settings_compatibility.ApplicationSettings.EmailNotification*)(void*)GetNativeValue();
                // Enabled is built from the same start address that GetNativePointer returns, and
                // it shares m_holder with this wrapper.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A null check on the cast result covers objects of any unrelated type.
            EmailNotification emailNotification = obj as EmailNotification;
            if (emailNotification == null)
            {
                return false;
            }
            bool result;
            // Fields are compared in declaration order. The first unequal one ends the chain: if
            // Enabled differs, none of the other eleven fields is read.
            if (Enabled.Equals(emailNotification.Enabled) && MailFrom.Equals(emailNotification.MailFrom) && SmtpServer.Equals(emailNotification.SmtpServer) && SmtpPort.Equals(emailNotification.SmtpPort) && UserAccount.Equals(emailNotification.UserAccount) && UserPassword.Equals(emailNotification.UserPassword) && MailTo.Equals(emailNotification.MailTo) && SendOnEvent.Equals(emailNotification.SendOnEvent) && MailSchedule.Equals(emailNotification.MailSchedule) && ConnectionSecurity.Equals(emailNotification.ConnectionSecurity) && MailSenderName.Equals(emailNotification.MailSenderName) && MailSenderPosition.Equals(emailNotification.MailSenderPosition))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both objects stay reachable until every field wrapper has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
