/*
 * Settings for whether the block window restricts interaction and how long code input stays
 * blocked.
 */
namespace NorveVia.Kis.UI.AntiTheft.Services
{
    public interface IDeviceBlockWindowConfig
    {
        bool RestrictInteraction { get; }
        int CodeInputBlockTimeInSeconds { get; }
    }
}
