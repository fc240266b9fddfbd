namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    /// <summary>
    /// What a HIPS rule matched: the "hipsResultType" column of the HIPS views.
    /// </summary>
    public enum RDetectType
    {
        DTFileGrp,
        DTWinRegGrp,
        DTExeGrp,
        DTAccessGrp,
        DTDataGrp,
        DTRegexp,
    }
}
