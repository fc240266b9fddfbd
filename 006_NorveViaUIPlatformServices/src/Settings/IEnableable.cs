/*
 * Contract for switchable settings; enable support defaults to true.
 */
namespace NorveVia.UI.Platform.Services.Settings
{
    public interface IEnableable
    {
        bool Enabled { get; set; }
        bool IsEnableSupported => true;
    }
}
