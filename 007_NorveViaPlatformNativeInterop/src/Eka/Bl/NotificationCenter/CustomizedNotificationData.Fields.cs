// The fields that CustomizedNotificationData.cs compares in Equals and does not declare. The native layout
// is inferred from callers: the fields follow ContentId (a 16-byte GUID at 0) in the order Equals names
// them (4-byte numbers and enums, 32-byte texts, optional texts as a flag slot and the text, 40 bytes),
// and the optional promo page last. The optional values are read through the native optional entry
// points, as the Wi-Fi protection wrappers read theirs.
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class CustomizedNotificationData
    {
        public CustomizeDisplaySettings DisplaySettings => (CustomizeDisplaySettings)F.U32(this, 16);
        public string Title => F.Text(this, 24);
        public string Subtitle => F.Text(this, 56);
        public string ButtonName => F.Text(this, 88);
        public Option<string> ButtonUri => OptionalText(120);
        public Option<string> ApplicationPage => OptionalText(160);
        public string IconUri => F.Text(this, 200);
        public uint Priority => F.U32(this, 232);

        public unsafe Option<RecommendationPromoPage> PromoPage
        {
            get
            {
                var slot = (eka.OptionalPromoPage*)F.At(this, 240);
                Option<RecommendationPromoPage> value = Module1.IsOptionalEmpty(slot)
                    ? Option.None<RecommendationPromoPage>()
                    : Option.Some(new RecommendationPromoPage(m_holder, Module1.GetOptionalValue(slot)));
                System.GC.KeepAlive(this);
                return value;
            }
        }

        private unsafe Option<string> OptionalText(int offset)
        {
            var slot = (eka.optional_u16string*)F.At(this, offset);
            Option<string> value = Module1.IsOptionalEmpty(slot)
                ? Option.None<string>()
                : Option.Some(new string(Module1.GetU16StringData(Module1.GetOptionalValue(slot))));
            System.GC.KeepAlive(this);
            return value;
        }
    }
}
