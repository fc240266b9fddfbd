namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Who started the operation a report row tells of: the "user.type" column of the report views.
    /// </summary>
    public enum UserOrigin
    {
        Undefined,
        eInteractive,
    }
}
