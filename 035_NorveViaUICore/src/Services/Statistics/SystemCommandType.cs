/*
 * System command kinds: None (the default value 0) or BackNavigation.
 */
namespace NorveVia.UI.Core.Services.Statistics;

public enum SystemCommandType
{
    None,
    BackNavigation,
}
