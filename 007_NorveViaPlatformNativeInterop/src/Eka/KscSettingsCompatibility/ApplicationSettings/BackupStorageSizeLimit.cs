/*
 * Exposes a native backup size-limit struct to managed code and gives it value equality. The
 * Enabled accessor turns the address from GetNativeValue into a PolicyValuea0fc73cf wrapper that
 * shares this object's holder. Equals reads Enabled and Size on both objects and compares them.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{

    [Details.NativeStructInfo(Id = 0x00000000FAAE21C1u)]
    public partial class BackupStorageSizeLimit : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal BackupStorageSizeLimit(Details.IStructHolder holder) : base(holder, 0x00000000FAAE21C1u) { }
        internal unsafe BackupStorageSizeLimit(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x00000000FAAE21C1u) { }
        protected unsafe BackupStorageSizeLimit(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected BackupStorageSizeLimit(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.ApplicationSettings.BackupStorageSizeLimit* GetNativePointer() { return (ksc_settings_compatibility.ApplicationSettings.BackupStorageSizeLimit*)GetNativeValue(); }

        /// <summary>
        /// Calling GC.KeepAlive after the wrapper is built keeps this object reachable until the
        /// native address has been used, so it cannot be collected partway through the read.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled { get { var p_v = (ksc_settings_compatibility.ApplicationSettings.BackupStorageSizeLimit*)GetNativeValue(); var res = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)p_v); GC.KeepAlive(this); return res; } }

        /// <summary>
        /// MarshalAs U1 makes the bool return value marshal as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Casting with as lets instances of derived types match, while any other type yields
            // null and so returns false.
            var iunknown = obj as BackupStorageSizeLimit;
            if (iunknown == null)
            {
                return false;
            }
            var result =     Enabled.Equals(iunknown.Enabled)
                  &&     Size.Equals(iunknown.Size);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
