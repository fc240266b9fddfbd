/*
 * Wraps a native message-box notification struct, exposing its message-box settings, content type
 * and id, severity and two flags by reading and writing native memory directly. Every accessor
 * starts from the holder's raw pointer. It either uses the typed struct from v() or a fixed byte
 * offset that must match the native layout. The Settings getter returns a view sharing this
 * struct's holder, and its setter copies another instance's settings in place through
 * ConvertExtensions.CopyMessageBoxSettings. Equals compares the settings first and then each
 * remaining field.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
    using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;

    [NativeStructInfo(Id = 4186567305u)]
    public class MessageBoxNotification : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Internal constructors use the Id from the attribute; the protected ones let a derived
        /// type pass its own id.
        /// </summary>
        internal MessageBoxNotification(IStructHolder holder)
            : base(holder, 4186567305u)
        {
        }
        internal unsafe MessageBoxNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4186567305u)
        {
        }
        protected unsafe MessageBoxNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected MessageBoxNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ipm.MessageBoxNotification* v()
        {
            return (ipm.MessageBoxNotification*)m_holder.GetValue();
        }
        public unsafe MessageBoxSettings Settings
        {
            get
            {
                ipm.MessageBoxNotification* p = (ipm.MessageBoxNotification*)m_holder.GetValue();
                // The view is built over this notification's holder and pointer, so its reads and
                // writes act on this struct. The setter casts the same pointer to the settings
                // type, which shows the settings begin at offset 0.
                MessageBoxSettings result = new MessageBoxSettings(m_holder, p);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                // The destination is this struct's settings and the source is value's memory, so
                // the data is written in place rather than the view being replaced. The KeepAlive
                // on value keeps its holder reachable until the copy has ended.
                ConvertExtensions.CopyMessageBoxSettings((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue(), (product_platform.ipm.MessageBoxSettings*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe uint ContentType
        {
            get
            {
                // ContentType sits at offset 52, read as int and cast to uint, so a stored -1
                // reads as 4294967295.
                int result = *(int*)((nint)m_holder.GetValue() + 52);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 52) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string ContentId
        {
            get
            {
                string result = new string(c_str(&v()->content_id));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint Severity
        {
            get
            {
                // Severity is the 32-bit field at offset 88; ShowToast and IsDefault follow at
                // bytes 92 and 93.
                int result = *(int*)((nint)m_holder.GetValue() + 88);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 88) = (int)value;
                GC.KeepAlive(this);
            }
        }
        public unsafe bool ShowToast
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, and the setter writes a bool at the same offset.
                bool result = *(byte*)((nint)m_holder.GetValue() + 92) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 92) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool IsDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)m_holder.GetValue() + 93) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 93) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a MessageBoxNotification, returns false before any
            // native memory is read.
            if (obj == null)
            {
                return false;
            }
            MessageBoxNotification messageBoxNotification = obj as MessageBoxNotification;
            if (messageBoxNotification == null)
            {
                return false;
            }
            MessageBoxSettings settings = Settings;
            bool result;
            // The first mismatch short-circuits the chain, and ContentId compares by string value.
            if (settings.Equals(messageBoxNotification.Settings) && ContentType == messageBoxNotification.ContentType && ContentId == messageBoxNotification.ContentId && Severity == messageBoxNotification.Severity && ShowToast == messageBoxNotification.ShowToast && IsDefault == messageBoxNotification.IsDefault)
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
