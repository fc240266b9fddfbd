namespace NorveVia.UI.Platform.Reports.Model.Updater
{
    /// <summary>
    /// Updater event ids, read from BaseEvent.EventId; ids from UpdTaskInGroupStart_Msg_Verdict on
    /// are verdicts.
    /// </summary>
    public enum UpdaterEventType
    {
        ObjectDownloadFinishedV18,
        UpdTaskInGroupStart_Msg_Verdict,
    }
}
