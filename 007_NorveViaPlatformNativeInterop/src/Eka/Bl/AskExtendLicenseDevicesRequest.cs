/*
 * Wraps a native request struct for managed code. The constructors bind the wrapper to a holder
 * and a fixed type id. ActiveDevices reads and writes a 32-bit value straight through the raw
 * pointer from GetNativeValue. Equals compares two wrappers field by field, not by reference.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 98057052)]
    public unsafe partial class AskExtendLicenseDevicesRequest : EkaStruct, IUnknownStruct
    {
        internal AskExtendLicenseDevicesRequest(IStructHolder holder) : 
            base(holder, 98057052u)
        {
        }

        /// <summary>
        /// Binds this wrapper to a native instance that already exists at pointer, under owner; the
        /// protected overloads take an id so a derived type can register its own.
        /// </summary>
        internal AskExtendLicenseDevicesRequest(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 98057052u)
        {
        }

        protected AskExtendLicenseDevicesRequest(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected AskExtendLicenseDevicesRequest(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        internal bl.AskExtendLicenseDevicesRequest* ToNativePointer()
        {
            return ((bl.AskExtendLicenseDevicesRequest*)(GetNativeValue()));
        }

        /// <summary>
        /// ActiveDevices интерфейса 
        /// Eka.Bl.AskExtendLicenseDevicesRequest.
        /// </summary>
        public uint ActiveDevices
        {
            get
            {
                // ActiveDevices occupies the first four bytes of the struct and is stored signed;
                // the cast to uint keeps the bits, so a native -1 reads as 4294967295.
                int result = (*(int*)(GetNativeValue()));
                GC.KeepAlive(this);
                return ((uint)(result));
            }

            set
            {
                (*(int*)(GetNativeValue())) = ((int)(value));
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as AskExtendLicenseDevicesRequest);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Both fields must match; && stops at the first mismatch, so DevicesLimit is read from
            // native memory only when ActiveDevices already agrees.
            if (((ActiveDevices == typed.ActiveDevices)
                        && (DevicesLimit == typed.DevicesLimit)))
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
