/*
 * Wraps a native record of root-certificate installer settings as an EkaStruct with struct id
 * 1663239052. UseSystemStore reads and writes a flag at the start of the record, and Equals
 * compares UseSystemStore and DisableDecoding. RootCertificateInstallerJavaSettings and
 * RootCertificateInstallerMozillaSettings derive from this class, and their Equals methods rely
 * entirely on this one. Every access ends with GC.KeepAlive.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1663239052u)]
    public partial class RootCertificateInstallerApplicationSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always register this type's id. The protected ones let the
        /// derived settings wrappers pass their own ids through the same base constructors.
        /// </summary>
        internal RootCertificateInstallerApplicationSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1663239052u)
        {
        }

        internal unsafe RootCertificateInstallerApplicationSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1663239052u)
        {
        }

        protected unsafe RootCertificateInstallerApplicationSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RootCertificateInstallerApplicationSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe traffic_processing.protocollers.ssl.RootCertificateInstallerApplicationSettings* AsNativePointer()
        {
            return (traffic_processing.protocollers.ssl.RootCertificateInstallerApplicationSettings*)GetNativeValue();
        }

        public unsafe bool UseSystemStore
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // The flag is the first byte of the record: the pointer is read as bool* with no
                // offset, and the setter writes that same byte, so no copy is kept on the managed
                // side.
                bool result = (*((bool*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }

            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(((bool*)GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.RootCertificateInstallerApplicationSettings nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.RootCertificateInstallerApplicationSettings);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // UseSystemStore is compared first, and DisableDecoding only when the first flags
            // match. A Java or Mozilla instance passes the as-cast above, so comparing a base
            // instance with one of them looks at these two flags alone.
            if (((this.UseSystemStore == nativeobj.UseSystemStore) 
                        && (this.DisableDecoding == nativeobj.DisableDecoding)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the flag reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
