/*
 * Wraps a native balloon notification. Settings exposes the struct's leading region as a
 * BalloonSettings wrapper that shares this object's holder, and its setter hands both native
 * addresses to a Module1 copy helper. Equals compares the settings and six scalar fields by
 * reading native memory.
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
    [NativeStructInfo(Id = 1618897703)]
    public unsafe partial class BalloonNotification : EkaStruct, IUnknownStruct
    {
        internal BalloonNotification(IStructHolder holder) : 
            base(holder, 1618897703)
        {
        }

        internal BalloonNotification(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 1618897703)
        {
        }

        protected BalloonNotification(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected BalloonNotification(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        internal ipm.BalloonNotification* ToNativePointer()
        {
            return ((ipm.BalloonNotification*)(GetNativeValue()));
        }

        /// <summary>
        /// Settings of the Eka.Ipm.BalloonNotification native class.
        /// </summary>
        public BalloonSettings Settings
        {
            get
            {
                // The settings start at the same address as the notification itself, so this
                // struct's pointer is passed unchanged; every read builds a new wrapper over that
                // memory.
                var pinned_value = ((ipm.BalloonNotification*)(GetNativeValue()));
                var result = new BalloonSettings(this.m_holder, pinned_value);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A null value fails here, before Module1 is called and before anything in native
                // memory is touched.
                void* holder = value.NativeValue;
                Module1.CopyNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())), ((NativeLayouts.types.NativeCharBuffer*)(holder)));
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
            // Null, and any object that is not a BalloonNotification or derived from it, compares
            // unequal before any native memory is read.
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as BalloonNotification);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Settings is compared first through BalloonSettings.Equals, which compares
            // Description strings; && then stops at the first mismatch, so later fields are read
            // only while all earlier ones agree.
            if (((Settings.Equals(typed.Settings)
                        && (ContentType == typed.ContentType))
                        && ((ContentId == typed.ContentId)
                        && ((Severity == typed.Severity)
                        && ((ShowToast == typed.ShowToast)
                        && ((IsDefault == typed.IsDefault)
                        && (NotificationId == typed.NotificationId)))))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until every native read above has finished, so neither
            // can be collected while its raw pointer is in use.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
