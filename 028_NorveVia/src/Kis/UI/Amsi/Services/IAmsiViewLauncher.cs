/*
 * Exposes a single member for opening the AMSI settings view.
 */
namespace NorveVia.Kis.UI.Amsi.Services;

public interface IAmsiViewLauncher
{
    void ShowAmsiSettings();
}
