/*
 * Feedback confirmation kinds: disabling the safe money feature, or manual feedback.
 */
namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;

public enum SafeBankingFeedbackConfirmationType
{
    DisableSafeMoney,
    ManualFeedback
}
