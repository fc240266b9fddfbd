// The text fields after Domain that SslExclude's Equals compares. The native layout gives no offsets: they are
// inferred from the callers, in the order Equals names them, 32 bytes a native text (Domain at 0).
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{
    public partial class SslExclude
    {
        public string Filename => Text(32);

        public string VersionMin => Text(64);

        public string VersionMax => Text(96);

        public string Vendor => Text(128);

        public string Signer => Text(160);

        private unsafe string Text(int offset)
        {
            var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + offset)));
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
