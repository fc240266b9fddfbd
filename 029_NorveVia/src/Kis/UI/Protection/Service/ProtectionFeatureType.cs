/*
 * Identifies seven protection features, from file antivirus to antiphishing.
 */
namespace NorveVia.Kis.UI.Protection.Service;

public enum ProtectionFeatureType
{
    FileAntiVirus,
    WebAntiVirus,
    MailAntiVirus,
    Firewall,
    NetworkAttackBlocker,
    SystemWatcher,
    Antiphishing
}
