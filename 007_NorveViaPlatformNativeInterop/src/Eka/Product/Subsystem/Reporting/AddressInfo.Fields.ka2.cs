// The address fields of the AddressInfo record that its Equals compares after Timestamp. The layout is
// inferred from the callers, not known: Timestamp (8 bytes) at offset 0, then the IP address record (taken
// as 24 bytes: a version and up to 16 address bytes), the MAC address record (8 bytes), the trusted status.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class AddressInfo
    {
        public unsafe IpAddress Ip
        {
            get
            {
                IpAddress result = new IpAddress(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe MacAddress Mac
        {
            get
            {
                MacAddress result = new MacAddress(m_holder, (byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe AddressTrustedStatus Trusted
        {
            get
            {
                AddressTrustedStatus result = *(AddressTrustedStatus*)((byte*)GetNativeValue() + 40);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
