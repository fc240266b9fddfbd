/*
 * Wraps native main-window settings for license notifications. The constructors bind it to a
 * holder and a fixed type id, and ProtectionState copies the character buffer at the struct's
 * start into a managed string. Equals compares ProtectionState and ForceShowButton.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    /// <summary>
    /// MainWindowSettings managed class.
    /// </summary>
    [NativeStructInfo(Id = 275082209)]
    public unsafe partial class MainWindowSettings : EkaStruct, IUnknownStruct
    {
        internal MainWindowSettings(IStructHolder holder) : 
            base(holder, 275082209)
        {
        }

        /// <summary>
        /// Maps onto existing native memory at pointer under owner; the protected overloads let a
        /// subclass pass its own id.
        /// </summary>
        internal MainWindowSettings(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 275082209)
        {
        }

        protected MainWindowSettings(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected MainWindowSettings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        internal ipm.license_notification.MainWindowSettings* ToNativePointer()
        {
            return ((ipm.license_notification.MainWindowSettings*)(GetNativeValue()));
        }

        /// <summary>
        /// ProtectionState of the Eka.Ipm.LicenseNotification.MainWindowSettings native class.
        /// </summary>
        public string ProtectionState
        {
            get
            {
                // The buffer sits at offset zero, so the struct pointer itself is cast; new string
                // allocates on each call, so the returned text is independent of later native
                // writes.
                string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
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
            // Null and objects that are not MainWindowSettings compare unequal without touching
            // native memory.
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as MainWindowSettings);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // ProtectionState uses string value equality; ForceShowButton is read only when the
            // states match.
            if (((ProtectionState == typed.ProtectionState)
                        && (ForceShowButton == typed.ForceShowButton)))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until all native reads in the comparison are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
