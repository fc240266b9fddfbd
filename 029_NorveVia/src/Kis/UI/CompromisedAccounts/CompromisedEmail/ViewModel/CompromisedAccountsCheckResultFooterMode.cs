/*
 * Eight footer modes numbered 0 to 7. The first member is the default, and ComponentDisabled is
 * last at 7.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public enum CompromisedAccountsCheckResultFooterMode
    {
        MyDaldario,
        RegularCheck,
        RegularCheckJustEnabled,
        RecentAuth,
        LimitExceeded,
        FreeModeEmpty,
        FreeModeFilled,
        ComponentDisabled
    }
}
