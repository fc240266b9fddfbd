/*
 * Exposes a native balloon-notification struct to managed code through properties that read and
 * write native memory directly instead of caching values. Each accessor starts from the raw
 * pointer returned by m_holder.GetValue(). It either casts that pointer to the typed
 * ipm.BalloonNotification through v() or adds a fixed byte offset, so the offsets must match the
 * native struct layout. Settings returns a view over the same holder, and its setter copies
 * another instance's native settings in place. Equals compares the settings and then each
 * remaining field.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;
    using System.Runtime.InteropServices;
    using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;

    [NativeStructInfo(Id = 1618897703u)]
    public class BalloonNotification : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors pass the Id from the NativeStructInfo attribute. The
        /// protected ones let a derived type pass its own id.
        /// </summary>
        internal BalloonNotification(IStructHolder holder)
            : base(holder, 1618897703u)
        {
        }
        internal unsafe BalloonNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1618897703u)
        {
        }
        protected unsafe BalloonNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BalloonNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ipm.BalloonNotification* v()
        {
            return (ipm.BalloonNotification*)m_holder.GetValue();
        }
        public unsafe BalloonSettings Settings
        {
            get
            {
                // The settings view is built over this notification's own holder and pointer, so
                // reads and writes through it act on this struct. The setter casts the same
                // pointer to ipm.BalloonSettings*, which shows the settings begin at offset 0.
                ipm.BalloonNotification* p = (ipm.BalloonNotification*)m_holder.GetValue();
                BalloonSettings result = new BalloonSettings(m_holder, p);
                // KeepAlive keeps this wrapper reachable until the native access above has
                // finished, so the raw pointer is used only while its owning object is live. Every
                // accessor in this class ends this way.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                // make_copy gets this struct's settings as the destination and value's memory as
                // the source, so the data is written in place rather than the view being replaced.
                make_copy((ipm.BalloonSettings*)m_holder.GetValue(), (ipm.BalloonSettings*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe uint ContentType
        {
            get
            {
                // ContentType is the 32-bit field at offset 32, read as int and cast to uint. The
                // cast keeps the bits, so a stored -1 reads as 4294967295, and the setter casts
                // back the same way.
                int result = *(int*)((nint)m_holder.GetValue() + 32);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 32) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string ContentId
        {
            get
            {
                // new string copies the characters c_str points at, so the returned string does
                // not follow later native changes.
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
                int result = *(int*)((nint)m_holder.GetValue() + 68);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 68) = (int)value;
                GC.KeepAlive(this);
            }
        }
        public unsafe bool ShowToast
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, while the setter stores a bool directly.
                // ShowToast and IsDefault occupy the adjacent bytes 72 and 73.
                bool result = *(byte*)((nint)m_holder.GetValue() + 72) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 72) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool IsDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)m_holder.GetValue() + 73) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 73) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe uint NotificationId
        {
            get
            {
                uint result = get_value(&v()->notification_id);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a BalloonNotification, returns false before any
            // native memory is read.
            if (obj == null)
            {
                return false;
            }
            BalloonNotification balloonNotification = obj as BalloonNotification;
            if (balloonNotification == null)
            {
                return false;
            }
            BalloonSettings settings = Settings;
            bool result;
            // The first mismatch short-circuits the && chain, and ContentId compares by string
            // value.
            if (settings.Equals(balloonNotification.Settings) && ContentType == balloonNotification.ContentType && ContentId == balloonNotification.ContentId && Severity == balloonNotification.Severity && ShowToast == balloonNotification.ShowToast && IsDefault == balloonNotification.IsDefault && NotificationId == balloonNotification.NotificationId)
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
