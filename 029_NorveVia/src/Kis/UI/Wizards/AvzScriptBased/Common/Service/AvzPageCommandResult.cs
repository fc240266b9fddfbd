namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    /// <summary>
    /// Outcome of checking the credentials entered on a privacy cleaner page.
    /// </summary>
    public enum AvzPageCommandResult
    {
        Success,
        LoginError,
        PasswordError
    }
}
