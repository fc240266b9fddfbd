/*
 * Three states of a license wait: in progress, canceled or changed.
 */
namespace NorveVia.Ksde.UI.Services.Licensing;

public enum LicenseWaitingState
{
    InProgress,
    Canceled,
    Changed,
}
