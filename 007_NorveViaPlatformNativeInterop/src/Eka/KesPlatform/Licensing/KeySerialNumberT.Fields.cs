using System;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    /// <summary>
    /// The application id and serial number of the key serial number record: 32-bit values at
    /// offsets 4 and 8 after the customer id, as Eka.Product.Licensing.KeySerialNumberT lays them out.
    /// </summary>
    public partial class KeySerialNumberT
    {
        public unsafe UInt32 ApplicationId {
            get {
                uint l = *(uint*)((byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return l;
            }
            set {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 SerialNumber {
            get {
                uint l = *(uint*)((byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return l;
            }
            set {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                GC.KeepAlive(this);
            }
        }
    }
}
