namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The product-specific text that Equals compares after the account id (UcpClient matches it
    /// against the current user's SID). Inferred layout: the account id's 32-byte text at 0, this
    /// text at 32.
    /// </summary>
    public partial class UcpConnectedProductInfo
    {
        public unsafe System.String ProductSpecificInfo {
            get {
                System.String value = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
