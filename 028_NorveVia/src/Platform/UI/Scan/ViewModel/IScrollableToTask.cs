/*
 * Declares scrolling to a task found by native profile name, returning a bool.
 */
namespace NorveVia.Platform.UI.Scan.ViewModel
{
    public interface IScrollableToTask
    {
        bool ScrollToTask( string nativeProfileName );
    }
}
