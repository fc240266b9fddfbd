/*
 * Gives managed access to a native extended Bluetooth settings block held by an IStructHolder, and
 * compares two such blocks by value. Construction either reserves storage through the holder or
 * binds to an existing native address. The AllowHid getter wraps that address in a policy value
 * that shares the same holder, so reads and writes through it reach this block's memory.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1839363909)]
    public partial class ExtendedBluetoothSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to holder-provided storage and tags it with 1839363909, the id declared on the
        /// class attribute.
        /// </summary>
        internal ExtendedBluetoothSettings(IStructHolder holder)
            : base(holder, 1839363909)
        {
        }

        internal unsafe ExtendedBluetoothSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1839363909)
        {
        }

        /// <summary>
        /// Protected variants let a derived wrapper reuse this layout under a different struct id.
        /// </summary>
        protected unsafe ExtendedBluetoothSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExtendedBluetoothSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.DeviceControl.ExtendedBluetoothSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.ExtendedBluetoothSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf AllowHid
        {
            get
            {
                // A fresh PolicyValuea0fc73cf is created on every get, so two reads give two
                // wrapper objects over the same native address.
                var nativeSettings = GetNativePointer();
                var result = new PolicyValuea0fc73cf(m_holder, nativeSettings);
                // Ensures this object outlives the pointer use above, because nothing else
                // references it after GetNativePointer returns.
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Marshals the result as a single byte if the method is called across the native boundary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ExtendedBluetoothSettings;
            if (other == null)
            {
                return false;
            }

            // Equality rests only on AllowHid, so two blocks with matching AllowHid values compare
            // equal.
            if (this.AllowHid.Equals(other.AllowHid))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
