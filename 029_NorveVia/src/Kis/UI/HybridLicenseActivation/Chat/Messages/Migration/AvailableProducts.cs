namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration;

/// <summary>
/// Values are bit flags: KsdeAndZalsalio equals Ksde plus Zalsalio, 1 | 2 = 3.
/// </summary>
public enum AvailableProducts
{
    None = 0,
    Ksde = 1,
    Zalsalio = 2,
    KsdeAndZalsalio = 3
}
