namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Revisions
{
    /// <summary>
    /// A task configuration together with the revision the task manager reported for it, so a
    /// cache can tell whether a later revision replaces it.
    /// </summary>
    public sealed class TaskConfigurationRevision<TConfiguration>
    {
        public TaskConfigurationRevision(TConfiguration configuration, uint revision)
        {
            Configuration = configuration;
            Revision = revision;
        }

        public TConfiguration Configuration { get; }

        public uint Revision { get; }
    }
}
