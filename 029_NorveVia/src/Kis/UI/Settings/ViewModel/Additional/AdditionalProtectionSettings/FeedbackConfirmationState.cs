/*
 * Two feedback confirmation states: Default, or ShowKsnAgreement when that agreement is shown.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;

public enum FeedbackConfirmationState
{
    Default,
    ShowKsnAgreement
}
