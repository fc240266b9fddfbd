// The fields of the records in ApplicationUsageBlockedBalloon.cs that their Equals methods read and
// their file does not hold. The native layout gives no offsets: inferred, in the order Equals names
// the fields (4-byte enums, 32-byte texts; a derived record's own field follows its base's fields).
// The two derived message records get the constructors of their base, with their own ids.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ParentalControl;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl
{
    public partial class ApplicationUsageBlockedBalloon
    {
        public ApplicationBlockedReason Reason => (ApplicationBlockedReason)F.U32(this, 0);
        public string ApplicationName => F.Text(this, 8);
    }

    public partial class InternetUsageBlockedBalloon
    {
        public InternetBlockedReason Reason => (InternetBlockedReason)F.U32(this, 0);
    }

    public partial class BlockedMessageInfo
    {
        public MessageBlockReason Reason => (MessageBlockReason)F.U32(this, 0);
        public MessageDirection Direction => (MessageDirection)F.U32(this, 4);
        public MessageProtocol Protocol => (MessageProtocol)F.U32(this, 8);
        public string UserName => F.Text(this, 16);
        public string ContactId => F.Text(this, 48);
        public string MessageText => F.Text(this, 80);
        public string Keywords => F.Text(this, 112);
        public string PersonalInfo => F.Text(this, 144);
    }

    public partial class InstantMessageBlockedBalloon
    {
        internal InstantMessageBlockedBalloon(IStructHolder holder) : base(holder, 117193356u) { }

        internal unsafe InstantMessageBlockedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 117193356u) { }

        protected unsafe InstantMessageBlockedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected InstantMessageBlockedBalloon(IStructHolder holder, uint id) : base(holder, id) { }

        public string ApplicationName => F.Text(this, 176);
    }

    public partial class SocialNetworkMessageBlockedBalloon
    {
        internal SocialNetworkMessageBlockedBalloon(IStructHolder holder) : base(holder, 233790903u) { }

        internal unsafe SocialNetworkMessageBlockedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 233790903u) { }

        protected unsafe SocialNetworkMessageBlockedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected SocialNetworkMessageBlockedBalloon(IStructHolder holder, uint id) : base(holder, id) { }

        public string ContactAlias => F.Text(this, 176);
    }

    public partial class PersonalInfoSendingBalloon
    {
        // UserName (the file's own) is the text at offset 0.
        public string Recipient => F.Text(this, 32);
        public string PersonalInfo => F.Text(this, 64);
        public string Keyword => F.Text(this, 96);
    }
}
