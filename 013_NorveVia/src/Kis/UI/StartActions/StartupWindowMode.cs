/*
 * Startup window options: none, or shown with or without navigation blocking.
 */
namespace NorveVia.Kis.UI.StartActions;

public enum StartupWindowMode
{
    NoStartupWindow,
    BlockNavigation,
    NoBlockNavigation
}
