/*
 * Supplies the current HDP availability through one synchronous call.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.Models;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
public interface IHdpAvailabilityProvider
{
    HdpAvailability GetHdpAvailability();
}
