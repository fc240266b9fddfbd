/*
 * Lists where a license notification can appear; Invalid, as the first member, is the default
 * value.
 */
namespace NorveVia.Kis.UI.Services.Ipm;

public enum IpmLicenseNotificationType
{
    Invalid,
    Balloon,
    LicenseManager,
    ProblemList,
    MainWindow
}
