namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Explicit numbers fix how a scan scope is shown: a path, an editable type or a preset type.
    /// </summary>
    public enum ShowScopeType
    {
        ShowPath = 0,
        ShowTypeEditable = 1,
        ShowTypePreset = 2,

        // ScanScopeItem names the first two by what they show: a path, or the type by its name.
        ShowTypePath = ShowPath,
        ShowTypeName = ShowTypeEditable
    }
}
