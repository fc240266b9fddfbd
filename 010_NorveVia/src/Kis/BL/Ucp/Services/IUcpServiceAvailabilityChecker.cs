/*
 * Reports through a single property whether the UCP service is available.
 */
namespace NorveVia.Kis.BL.Ucp.Services
{
    public interface IUcpServiceAvailabilityChecker
    {
        bool IsServiceAvailable { get; }
    }
}
