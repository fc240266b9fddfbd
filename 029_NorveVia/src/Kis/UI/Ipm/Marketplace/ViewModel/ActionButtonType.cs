/*
 * Marketplace offer action kinds: two purchase variants, manual, application start.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public enum ActionButtonType
{
    PurchaseDefault,
    PurchaseCustom,
    OpenUserManual,
    StartApplication
}
