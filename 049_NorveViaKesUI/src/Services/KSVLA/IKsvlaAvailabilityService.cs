/*
 * Contract exposing one flag that tells whether Ksvla is available.
 */
namespace NorveVia.Kes.UI.Services.KSVLA
{
    public interface IKsvlaAvailabilityService
    {
        bool IsKsvlaAvailable { get; }
    }
}
