// The cloud XDR info record's fields that its Equals compares and its file does not declare, and the
// new record CloudXdrSettingsViewModel fills. The layout is inferred, not known: fields in the order
// Equals names them after ResponseEndpoint (a native character buffer, 32 bytes, at 0); an optional
// text takes 40 bytes, as the other records' optional texts.
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class CloudXdrInfo
    {
        /// <summary>A new native record, for the provider to fill.</summary>
        public CloudXdrInfo() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1882142111))
        {
        }

        public unsafe string TelemetryEndpoint
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)F.At(this, 32))); System.GC.KeepAlive(this); return result; }
        }

        public Option<string> ResponseTunnel => OptionalText(64);

        public Option<string> TelemetryTunnel => OptionalText(104);

        public Option<string> ClientCertificate => OptionalText(144);

        private unsafe Option<string> OptionalText(int offset)
        {
            var optional = (eka.optional_string*)F.At(this, offset);
            var result = Module1.IsOptionalEmpty(optional)
                ? Option.None<string>()
                : Option.Some(new string(Module1.GetStringChars(Module1.GetOptionalValue(optional))));
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
