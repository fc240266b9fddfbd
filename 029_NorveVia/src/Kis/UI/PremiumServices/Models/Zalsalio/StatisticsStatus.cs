/*
 * Reports Success or one of six reasons the statistics are unavailable.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;

public enum StatisticsStatus
{
    Success,
    ZalsalioNotInstalled,
    ZalsalioSharingNotSupported,
    ZalsalioNotUnlocked,
    MyDaldarioNotConnected,
    MyDaldarioDifferent,
    MyDaldarioUntrusted
}
