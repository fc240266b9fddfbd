/*
 * Exposes one flag telling whether Ipm notifications run in test mode.
 */
namespace NorveVia.UI.Platform.Ipm.Services;

public interface IIpmNewsEnvironment
{
    bool IsIpmNotificationsTestMode { get; }
}
