using System;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{
    // The fields of SslExclude (Eka.TrafficProcessing.TrafficMonitor.Config.cs) that its Equals
    // compares besides Domain, which it reads at 0. The native layout gives no offsets: they are
    // inferred, texts of 32 bytes in the order that Equals names them, read as Domain is read.
    public partial class SslExclude
    {
        public string Filename => ReadText(32);

        public string VersionMin => ReadText(64);

        public string VersionMax => ReadText(96);

        public string Vendor => ReadText(128);

        public string Signer => ReadText(160);

        private unsafe string ReadText(int offset)
        {
            var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + offset)));
            GC.KeepAlive(this);
            return result;
        }
    }
}
