/*
 * Plugin with a single call that shows the file shredder.
 */
namespace NorveVia.Platform.UI.Shell.FileShredderPlugin
{
    public interface IFileShredderPlugin
    {
        void ShowFileShredder();
    }
}
