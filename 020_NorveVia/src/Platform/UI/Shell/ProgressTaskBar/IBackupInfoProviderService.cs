namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    /// <summary>
    /// The backup component's progress for the taskbar; an optional service, present only where
    /// backup is.
    /// </summary>
    public interface IBackupInfoProviderService : IProgressInfoProvider
    {
    }
}
