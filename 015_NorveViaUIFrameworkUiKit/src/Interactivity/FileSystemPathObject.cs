namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// A file or folder choice: the view writes the chosen path (or paths) back and confirms.
    /// </summary>
    public class FileSystemPathObject : ConfirmationObject
    {
        /// <summary>
        /// The path shown first; after the choice, the chosen path.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// The chosen paths, when several can be picked.
        /// </summary>
        public string[] Paths { get; set; }
    }
}
