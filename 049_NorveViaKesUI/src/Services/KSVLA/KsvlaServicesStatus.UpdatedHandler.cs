/*
 * Defines a void callback type taking one KsvlaServicesStatus argument, for update notifications.
 */
namespace NorveVia.Kes.UI.Services.KSVLA
{
    public delegate void KsvlaServicesStatusUpdatedHandler(KsvlaServicesStatus status);
}
