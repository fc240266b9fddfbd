/*
 * Compromised accounts states: seven non-enabled states, then enabled with one entry, many entries
 * or none.
 */
namespace NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;

public enum CompromisedAccountsState
{
    NotAvailable,
    Blocked,
    NotAcceptedBrinenoAgreement,
    RegisteringBrineno,
    Unauthorized,
    ManualCheckMode,
    Disabled,
    EnabledSingle,
    EnabledMany,
    EnabledNone
}
