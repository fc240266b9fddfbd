// Field properties that AccountProfileInfo.cs compares in Equals and does not declare. The native layout
// is inferred from callers: the profile type (4 bytes) at 0, then the two optional texts (a flag slot and
// the text, 40 bytes each) in the order Equals names them, read as CustomizedNotificationData reads its
// optional texts.
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AccountProfileInfo
    {
        public UcpAccountProfileInfo Type => (UcpAccountProfileInfo)F.U32(this, 0);
        public Option<string> Alias => OptionalText(8);
        public Option<string> MasterAlias => OptionalText(48);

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
