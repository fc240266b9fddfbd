namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    /// <summary>
    /// What the application did: the "action" column of the HIPS views.
    /// </summary>
    public enum EventAction
    {
        Unknown,
        FileExec,
        FileCreated,
        SelfstartOwnerTerminated,
        DeviceClassCameraAccess,
        DeviceClassAudioAccess,
        evtAppGrChanged,
        evtAddAppToGr,
    }
}
