namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    /// <summary>
    /// The folder that the add-criterion wizard hands to the file-criteria page: where to look, whether
    /// subfolders count, and whether modules are taken as well as executables.
    /// </summary>
    public sealed class DirectorySourceSettings
    {
        public string DirectoryPath { get; set; }

        public bool IncludeSubdirectories { get; set; }

        public bool IncludeModules { get; set; }
    }
}
