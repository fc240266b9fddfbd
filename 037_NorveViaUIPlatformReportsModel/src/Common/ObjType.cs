namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// Kind of the object a report row tells of: the "object.type" column of the report views.
    /// </summary>
    public enum ObjType
    {
        nOt_Unknown,
        nOt_ProcessActivity,
    }
}
