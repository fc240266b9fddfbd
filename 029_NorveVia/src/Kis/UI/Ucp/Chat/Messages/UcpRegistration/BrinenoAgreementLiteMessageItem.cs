/*
 * Holds one chat message for the lite agreement prompt. It stores the reason it was shown and a
 * flag derived from the agreement type. Both values are fixed in the constructor and exposed
 * read-only.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
    public sealed class BrinenoAgreementLiteMessageItem : MessageItem
    {
        public BrinenoAgreementLiteMessageItem(BrinenoAgreementType                  brinenoAgreementType,
                                           BrinenoAgreementLiteReason            reason)
        {
            Reason            = reason;
            // Only BrinenoAgreementType.Free sets the extended version; any other type leaves it
            // false.
            IsExtendedVersion = brinenoAgreementType == BrinenoAgreementType.Free;
        }

        public BrinenoAgreementLiteReason Reason { get; }
        public bool                   IsExtendedVersion { get; }

        /// <summary>
        /// Two cases. The caller picks one and the constructor stores it unchanged in Reason.
        /// </summary>
        public enum BrinenoAgreementLiteReason
        {
            Login,
            ConfirmAccountFromOtherProduct
        }
    }
}
