namespace NorveVia.UI.Platform.Reports.Model.IntegrityCheck
{
    /// <summary>
    /// Kind of the checked module: the "module.type" column of the integrity check views.
    /// </summary>
    public enum ObjType
    {
        nOt_Unknown,
        nOt_ProcessActivity,
    }

    /// <summary>
    /// Who started the check: the "user.type" column of the integrity check views.
    /// </summary>
    public enum UserOrigin
    {
        Undefined,
        eInteractive,
    }
}
