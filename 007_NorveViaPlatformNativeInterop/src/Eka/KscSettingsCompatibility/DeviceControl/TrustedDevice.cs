/*
 * Wraps a native trusted-device record. Its DeviceType is read and written as a four-byte integer
 * at the start of the struct. Equals compares the device type, the five name, id and comment
 * fields and then the Principals sequence, in that order, and returns false at the first mismatch.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.DeviceControl.TrustedDevice"/>
    [NativeStructInfo(Id = 3982346677U)]
    public unsafe partial class TrustedDevice : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass this type's struct id, and the protected ones forward an
        /// id from a derived class.
        /// </summary>
        unsafe internal TrustedDevice(IStructHolder holder) : base(holder, 3982346677U) { }
        unsafe internal TrustedDevice(IStructHolder owner, void* pointer) : base(owner, pointer, 3982346677U) { }
        protected unsafe TrustedDevice(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected TrustedDevice(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns a typed pointer for internal use. It calls no KeepAlive, so callers must keep
        /// this wrapper alive while they use the pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.TrustedDevice* TrustedDeviceNativePointer() {
            return ((ksc_settings_compatibility.DeviceControl.TrustedDevice*)this.GetNativeValue());
        }

        /// <summary>
        /// Тип устройства
        /// </summary>
        public unsafe DeviceType DeviceType
        {
            get
            {
                // The enum is stored as an int, and casting to DeviceType does no range check, so
                // a value with no named member comes back as that raw number.
                int tmp = (*((int*)this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((DeviceType)tmp);
            }
            set
            {
                (*((int*)this.GetNativeValue())) = ((int)value);
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            TrustedDevice tmp = obj as TrustedDevice;
            if (tmp == null)
                return false;
            bool result;
            // Principals is compared last with SequenceEqual, so the list is read only when all
            // six scalar fields match, and its elements must appear in the same order.
            if (this.DeviceType == tmp.DeviceType && 
                FriendlyName == tmp.FriendlyName && 
                HardwareId == tmp.HardwareId && 
                VidPid == tmp.VidPid && 
                ParentHardwareId == tmp.ParentHardwareId && 
                Comment == tmp.Comment && 
                 Principals.SequenceEqual(tmp.Principals)) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
