/*
 * Exposes fixed-layout native settings and statistics structs to managed code as wrapper classes
 * that read and write fields at hard-coded byte offsets from the pointer returned by
 * m_holder.GetValue(). Scalar properties dereference that pointer directly. Nested properties
 * build a child wrapper from the same holder plus an interior pointer, so a child reads the
 * parent's memory. Setters for nested values pass the destination and source pointers to Module1
 * routines or copy single bytes. Equals compares wrappers field by field through the same getters.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Types;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications;
using ConnectionSecurity = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ConnectionSecurity;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Id 2772114268 matches the id the internal constructors pass to the base. Layout from the
    /// accessors: an int enum at offset 0, then single bytes at offsets 4 and 5.
    /// </summary>
    [NativeStructInfo(Id = 2772114268u)]
    unsafe public class PolicyValuea53b1b5c : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The enum is stored as a raw 32-bit int with no range check in either direction. A stored
        /// value with no named ConnectionSecurity member still casts and is returned as that
        /// number.
        /// </summary>
        public ConnectionSecurity Value
        {
            get
            {
                // The struct is re-resolved on every access, so each read sees the holder's
                // current memory rather than a cached copy.
                var ptr = (int*)m_holder.GetValue();

                var result = (ConnectionSecurity)(*ptr);
                // Keeps the wrapper, and through it the holder, reachable until the raw pointer
                // has been used, so collection cannot happen mid-access.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The setter writes the enum's underlying int straight into native memory at
                // offset 0, with no validation.
                var ptr = (int*)m_holder.GetValue();
                *ptr = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stored as one byte at offset 4. The U1 marshalling attributes pin the managed bool to a
        /// single byte, matching that storage.
        /// </summary>
        public bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 0x02 still gives Mandatory == true.
                var result = *(System.Byte*)((nint)(m_holder.GetValue()) + 4) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes through a bool pointer, storing exactly one byte and leaving the
                // neighbouring Locked byte at offset 5 untouched.
                var ptr = (bool*)((nint)(m_holder.GetValue()) + 4);
                *ptr = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The byte at offset 5, directly after Mandatory. Its read and write follow the same
        /// one-byte rules.
        /// </summary>
        public bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Nonzero means true here too. Only this byte is read, never the int at offset 0.
                var result = *(System.Byte*)((nint)(m_holder.GetValue()) + 5) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var ptr = (bool*)((nint)(m_holder.GetValue()) + 5);
                *ptr = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Holder-only constructor, used when the holder's value is this struct itself. The fixed
        /// id ties it to the NativeStructInfo attribute.
        /// </summary>
        internal PolicyValuea53b1b5c(IStructHolder holder)
            : base(holder, 2772114268u)
        {
        }

        /// <summary>
        /// View constructor: owner supplies lifetime and pointer addresses the struct, as when
        /// EmailNotification.ConnectionSecurity wraps offset 316 of its parent.
        /// </summary>
        internal PolicyValuea53b1b5c(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2772114268u)
        {
        }

        /// <summary>
        /// Protected overloads let a derived wrapper pass its own id while keeping this layout.
        /// </summary>
        protected PolicyValuea53b1b5c(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValuea53b1b5c(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's value reinterpreted as the native struct type, for internal callers
        /// that work with the typed struct.
        /// </summary>
        internal ksc_settings_compatibility.anv* v()
        {
            return (ksc_settings_compatibility.anv*)m_holder.GetValue();
        }

        /// <summary>
        /// Value equality over the three fields, ignoring object identity and which holder backs
        /// each wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The `as` cast accepts derived wrappers too. Any non-matching type yields null and
            // returns false.
            var cs = obj as PolicyValuea53b1b5c;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // `&&` stops at the first mismatch. If the Value fields differ, the two flag bytes are
            // never read.
            if (Value == cs.Value &&
                Mandatory == cs.Mandatory &&
                Locked == cs.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both wrappers are kept alive until all six field reads from the two native blocks
            // have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications
{
    /// <summary>
    /// The native layout spans at least 360 bytes. Members sit at offsets 0, 4, 40, 76, 84, 120,
    /// 156, 192, 196, 316, 324 and 360, and each accessor below adds its offset to the head
    /// pointer.
    /// </summary>
    [NativeStructInfo(Id = 1600923168u)]
    unsafe public class EmailNotification : EkaStruct, IUnknownStruct
    {

        internal EmailNotification(IStructHolder holder)
            : base(holder, 1600923168u)
        {
        }

        internal EmailNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1600923168u)
        {
        }

        protected EmailNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected EmailNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the whole struct. The property accessors below compute their own
        /// interior addresses from the same head instead of calling this.
        /// </summary>
        internal ksc_settings_compatibility.kart.Notifications.EmailNotification* v()
        {
            return (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
        }

        /// <summary>
        /// Enabled sits at offset 0, so the child wrapper shares its start address with this
        /// struct.
        /// </summary>
        public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // No offset is added. The cast only changes the pointer type, and the child shares
                // m_holder, so writes through it land in this struct's memory.
                var ptr = (ksc_settings_compatibility.ang*)(ptr_head);
                var result = new PolicyValuea0fc73cf(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// String-valued policy at offset 4. The next field starts at 40, so each such policy spans
        /// 36 bytes here.
        /// </summary>
        public PolicyValuebc6f0338 MailFrom
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // A fresh child wrapper is returned on every read. Comparing two reads with ==
                // tests reference identity, while Equals compares contents.
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 4);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 4);
                // The source is taken from the incoming wrapper's holder value, not from any
                // pointer it may have been constructed with.
                var incoming_value = value.m_holder.GetValue();
                // Module1.acuq receives the destination field and the incoming value as its two
                // pointers. The two bytes after it are copied by hand, at 4+32=36 and 4+33=37 from
                // the struct head.
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same 36-byte policy shape at offset 40. Its hand-copied bytes land at 72 and 73 from the
        /// struct head.
        /// </summary>
        public PolicyValuebc6f0338 SmtpServer
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // 40 is the end of MailFrom (4 + 36), so the two string policies are packed back
                // to back.
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 40);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 40);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only here. The port policy occupies offsets 76 to 83, eight bytes, before
        /// UserAccount at 84.
        /// </summary>
        public PolicyValuea211699a SmtpPort
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // Cast to the same pointer type as the enum policy at offset 316, both taking
                // eight bytes of the layout.
                var ptr = (ksc_settings_compatibility.anv*)((nint)(ptr_head) + 76);
                var result = new PolicyValuea211699a(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Setter follows the same pattern as MailFrom, at base offset 84, with bytes 116 and 117
        /// copied after the Module1.acuq call.
        /// </summary>
        public PolicyValuebc6f0338 UserAccount
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 84);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 84);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Occupies 120 to 155. Its setter copies the bytes at 152 and 153 the same way.
        /// </summary>
        public PolicyValuebc6f0338 UserPassword
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // 120 = 84 + 36: one 36-byte string policy after UserAccount.
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 120);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 120);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The last string policy before the event flag, spanning 156 to 191.
        /// </summary>
        public PolicyValuebc6f0338 MailTo
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 156);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 156);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only four-byte policy at offset 192, the same shape as Enabled at offset 0.
        /// </summary>
        public PolicyValuea0fc73cf SendOnEvent
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 192);
                var result = new PolicyValuea0fc73cf(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Schedule block from 196 to 315, 120 bytes. No setter exists, so it can change only
        /// through the returned wrapper.
        /// </summary>
        public MailSchedule MailSchedule
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // 196 = 192 + 4, directly after SendOnEvent.
                var ptr = (ksc_settings_compatibility.ctp*)((nint)(ptr_head) + 196);
                var result = new MailSchedule(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Eight-byte enum policy at 316, read through PolicyValuea53b1b5c: value at 316, flag
        /// bytes at 320 and 321.
        /// </summary>
        public PolicyValuea53b1b5c ConnectionSecurity
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                // Read-only. To change it, set Value, Mandatory or Locked on the returned wrapper,
                // which writes into this struct.
                var ptr = (ksc_settings_compatibility.anv*)((nint)(ptr_head) + 316);
                var result = new PolicyValuea53b1b5c(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// String policy at 324 to 359. The setter's hand-copied bytes go to 356 and 357.
        /// </summary>
        public PolicyValuebc6f0338 MailSenderName
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 324);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 324);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Last member, at 360. With the 36-byte shape it ends at 396 bytes from the head.
        /// </summary>
        public PolicyValuebc6f0338 MailSenderPosition
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 360);
                var result = new PolicyValuebc6f0338(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.ang*)((nint)(ptr_head) + 360);
                var incoming_value = value.m_holder.GetValue();
                Module1.acuq((eka.types.ey*)ptr, (eka.types.ey*)incoming_value);
                *(System.Byte*)((nint)ptr + 32) = *(System.Byte*)((nint)incoming_value + 32);
                *(System.Byte*)((nint)ptr + 33) = *(System.Byte*)((nint)incoming_value + 33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Compares all twelve members in declaration order by calling Equals on freshly built
        /// child wrappers for both sides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var cs = obj as EmailNotification;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // `&&` stops at the first unequal member, so later child wrappers are never built once
            // a difference is found.
            if (Enabled.Equals(cs.Enabled) &&
                MailFrom.Equals(cs.MailFrom) &&
                SmtpServer.Equals(cs.SmtpServer) &&
                SmtpPort.Equals(cs.SmtpPort) &&
                UserAccount.Equals(cs.UserAccount) &&
                UserPassword.Equals(cs.UserPassword) &&
                MailTo.Equals(cs.MailTo) &&
                SendOnEvent.Equals(cs.SendOnEvent) &&
                MailSchedule.Equals(cs.MailSchedule) &&
                ConnectionSecurity.Equals(cs.ConnectionSecurity) &&
                MailSenderName.Equals(cs.MailSenderName) &&
                MailSenderPosition.Equals(cs.MailSenderPosition))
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

    /// <summary>
    /// Top-level notification settings: the per-component block at offset 0 and the email block at
    /// 320, which EmailNotification lays out from there.
    /// </summary>
    [NativeStructInfo(Id = 3312048846u)]
    unsafe public class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The whole struct pointer is passed as the ComponentsNotifications head, because that
        /// block begins at offset 0.
        /// </summary>
        public ComponentsNotifications PerComponent
        {
            get
            {
                var ptr = (ksc_settings_compatibility.kart.Notifications.Settings*)m_holder.GetValue();
                var result = new ComponentsNotifications(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr = (ksc_settings_compatibility.kart.Notifications.Settings*)m_holder.GetValue();
                var incoming_value = value.m_holder.GetValue();
                // Module1.qmi is given this struct's first 320 bytes as the destination and the
                // incoming holder's value as the source, both typed as ComponentsNotifications.
                Module1.qmi((ksc_settings_compatibility.kart.Notifications.ComponentsNotifications*)ptr, (ksc_settings_compatibility.kart.Notifications.ComponentsNotifications*)incoming_value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The getter wraps offset 320 over the shared holder, so EmailNotification's offsets
        /// become 320 + n here, for example SmtpServer at 360.
        /// </summary>
        public EmailNotification Email
        {
            get
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.Settings*)m_holder.GetValue();
                // 320 is where the per-component block ends.
                var ptr = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)((nint)(ptr_head) + 320);
                var result = new EmailNotification(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr_head = (ksc_settings_compatibility.kart.Notifications.Settings*)m_holder.GetValue();
                var ptr = (ksc_settings_compatibility.kart.Notifications.EmailNotification*)((nint)(ptr_head) + 320);
                var incoming_value = value.m_holder.GetValue();
                // Whole-block assignment goes through Module1.qmj rather than the per-field
                // setters on EmailNotification.
                Module1.qmj((ksc_settings_compatibility.kart.Notifications.EmailNotification*)ptr, (ksc_settings_compatibility.kart.Notifications.EmailNotification*)incoming_value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Constructors follow the same four-way pattern as the other wrappers, with id 3312048846.
        /// </summary>
        internal Settings(IStructHolder holder)
            : base(holder, 3312048846u)
        {
        }

        internal Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3312048846u)
        {
        }

        protected Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal ksc_settings_compatibility.kart.Notifications.Settings* v()
        {
            return (ksc_settings_compatibility.kart.Notifications.Settings*)m_holder.GetValue();
        }

        /// <summary>
        /// Equal when both blocks are equal, delegating to ComponentsNotifications.Equals and
        /// EmailNotification.Equals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var cs = obj as Settings;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // If PerComponent differs, the twelve-field email comparison is skipped.
            if (PerComponent.Equals(cs.PerComponent) &&
                Email.Equals(cs.Email))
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
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Statistics
{
    /// <summary>
    /// Fixed layout: two 32-bit counters at offsets 0 and 4, then two datetime_t values at 8 and
    /// 16.
    /// </summary>
    [NativeStructInfo(Id = 520545951u)]
    unsafe public class Common : EkaStruct, IUnknownStruct
    {
        internal Common(IStructHolder holder)
            : base(holder, 520545951u)
        {
        }

        internal Common(IStructHolder owner, void* pointer)
            : base(owner, pointer, 520545951u)
        {
        }

        protected Common(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Common(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal ksc_settings_compatibility.kart.Statistics.Common* v()
        {
            return (ksc_settings_compatibility.kart.Statistics.Common*)m_holder.GetValue();
        }

        /// <summary>
        /// Stored as a signed int and reinterpreted as uint. A stored -1 reads as 4294967295, and
        /// writing 4294967295 stores -1.
        /// </summary>
        public uint LastResult
        {
            get
            {
                var ptr = (int*)m_holder.GetValue();

                // The cast keeps the bit pattern and does not throw, so negative native values
                // show up as large unsigned numbers.
                var result = (uint)*ptr;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr = (int*)m_holder.GetValue();
                *ptr = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 4. No range check exists, so values above 100 are stored and returned as given.
        /// </summary>
        public uint PercentCompleted
        {
            get
            {
                var ptr = (int*)((nint)(m_holder.GetValue()) + 4);

                var result = (uint)*ptr;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr = (int*)((nint)(m_holder.GetValue()) + 4);
                *ptr = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only. The raw datetime_t at offset 8 is read by value first, then converted by
        /// Module1.qgx.
        /// </summary>
        public DateTime TimeStart
        {
            get
            {
                var ptr = (ksc_settings_compatibility.kart.Statistics.Common*)m_holder.GetValue();
                // Copying the native value into a local before conversion means qgx works on a
                // snapshot, not a live pointer.
                var value = *(datetime_t*)((nint)(ptr) + 8);
                System.DateTime result = Module1.qgx(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Same conversion as TimeStart, at offset 16, directly after it.
        /// </summary>
        public DateTime TimeFinish
        {
            get
            {
                var ptr = (ksc_settings_compatibility.kart.Statistics.Common*)m_holder.GetValue();
                var value = *(datetime_t*)((nint)(ptr) + 16);
                System.DateTime result = Module1.qgx(value);
                GC.KeepAlive(this);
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

            var cs = obj as Common;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // DateTime == compares ticks only, so two times with equal ticks but different Kind
            // still count as equal.
            if (LastResult == cs.LastResult &&
                PercentCompleted == cs.PercentCompleted &&
                TimeStart == cs.TimeStart &&
                TimeFinish == cs.TimeFinish)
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
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Statistics
{
    /// <summary>
    /// The native layout holds two string fields: Path at offset 0 and Name at offset 32.
    /// </summary>
    [NativeStructInfo(Id = 4047162854u)]
    unsafe public class DirectoryInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Read-only. Each read builds a new managed string from the native text.
        /// </summary>
        public string Path
        {
            get
            {
                var ptr = (eka.types.ey*)m_holder.GetValue();

                // new string copies the characters Module1.vyk returns, so the result does not
                // change when the native field later does.
                var result = new string(Module1.vyk(ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public string Name
        {
            get
            {
                // Name sits at offset 32, the same 32-byte stride used between the string fields
                // in ExtStat.
                var ptr = (eka.types.ey*)((nint)(m_holder.GetValue()) + 32);

                var result = new string(Module1.vyk(ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        internal DirectoryInfo(IStructHolder holder)
            : base(holder, 4047162854u)
        {
        }

        internal DirectoryInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4047162854u)
        {
        }

        protected DirectoryInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected DirectoryInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal ksc_settings_compatibility.kart.Statistics.DirectoryInfo* v()
        {
            return (ksc_settings_compatibility.kart.Statistics.DirectoryInfo*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var cs = obj as DirectoryInfo;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // String == is ordinal and case-sensitive. Paths differing only in letter case are
            // unequal.
            if (Path == cs.Path &&
                Name == cs.Name)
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
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Statistics
{
    /// <summary>
    /// Per-extension statistics: a string at offset 0 and a 64-bit counter at offset 32.
    /// </summary>
    [NativeStructInfo(Id = 1915355069u)]
    unsafe public class ExtStat : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Read-only. A new managed string is copied out on every access.
        /// </summary>
        public string Ext
        {
            get
            {
                var ptr = (eka.types.ey*)m_holder.GetValue();

                var result = new string(Module1.vyk(ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Stored as Int64 and reinterpreted as ulong, the same bit-preserving pattern as Common's
        /// counters.
        /// </summary>
        public ulong ScannedFiles
        {
            get
            {
                var ptr = (System.Int64*)((nint)(m_holder.GetValue()) + 32);

                // A negative native count such as -1 reads back as 18446744073709551615.
                var result = (ulong)*ptr;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var ptr = (System.Int64*)((nint)(m_holder.GetValue()) + 32);
                *ptr = (System.Int64)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        internal ExtStat(IStructHolder holder)
            : base(holder, 1915355069u)
        {
        }

        internal ExtStat(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1915355069u)
        {
        }

        protected ExtStat(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExtStat(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal ksc_settings_compatibility.kart.Statistics.ExtStat* v()
        {
            return (ksc_settings_compatibility.kart.Statistics.ExtStat*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var cs = obj as ExtStat;

            if (cs == null)
            {
                return false;
            }

            bool result;

            // Equal only when the extension text matches ordinally and the counters match exactly.
            if (Ext == cs.Ext &&
                ScannedFiles == cs.ScannedFiles)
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
