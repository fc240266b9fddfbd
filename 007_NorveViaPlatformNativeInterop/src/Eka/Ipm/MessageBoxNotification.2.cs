/*
 * Wraps a native message-box notification. Settings exposes the leading region of the struct as a
 * MessageBoxSettings wrapper under this object's holder, and its setter passes both native
 * addresses to Module1.CopyMessageBoxSettings. Equals compares those settings plus five scalar
 * fields.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 4186567305)]
    public unsafe partial class MessageBoxNotification : EkaStruct, IUnknownStruct
    {
        internal MessageBoxNotification(IStructHolder holder) : 
            base(holder, 4186567305)
        {
        }

        /// <summary>
        /// Maps onto an existing native instance; the protected overloads let a subclass supply its
        /// own id.
        /// </summary>
        internal MessageBoxNotification(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 4186567305)
        {
        }

        protected MessageBoxNotification(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected MessageBoxNotification(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        internal ipm.MessageBoxNotification* ToNativePointer()
        {
            return ((ipm.MessageBoxNotification*)(GetNativeValue()));
        }

        /// <summary>
        /// Settings of the Eka.Ipm.MessageBoxNotification native class.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings Settings
        {
            get
            {
                // The settings start at the notification's own address, so the same pointer is
                // wrapped; each read yields a new wrapper object, not the same one twice.
                var pinned_value = ((ipm.MessageBoxNotification*)(GetNativeValue()));
                var result = new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings(this.m_holder, pinned_value);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // value.NativeValue is read first, so a null value throws before any native memory
                // is written.
                void* holder = value.NativeValue;
                Module1.CopyMessageBoxSettings(((product_platform.ipm.MessageBoxSettings*)(GetNativeValue())), ((product_platform.ipm.MessageBoxSettings*)(holder)));
                // Keeps this and value reachable until the native copy returns, since only raw
                // pointers were passed to it.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this Eka type instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>True if the object is an equal Eka type instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, and objects that are not MessageBoxNotification or derived from it, are
            // unequal at once.
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as MessageBoxNotification);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Settings is compared with MessageBoxSettings.Equals on two freshly created wrappers;
            // && then stops at the first mismatch among ContentType, ContentId, Severity,
            // ShowToast and IsDefault.
            if (((Settings.Equals(typed.Settings)
                        && (ContentType == typed.ContentType))
                        && ((ContentId == typed.ContentId)
                        && ((Severity == typed.Severity)
                        && ((ShowToast == typed.ShowToast)
                        && (IsDefault == typed.IsDefault))))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
