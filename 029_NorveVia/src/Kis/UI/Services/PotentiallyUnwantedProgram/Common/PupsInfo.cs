namespace NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;

/// <summary>
/// One unwanted program as the service reports it: its information and its current status.
/// </summary>
public sealed class PupsInfo<TInformantion, TStatus>
    where TInformantion : class
    where TStatus : struct
{
    public PupsInfo(TInformantion information, TStatus status)
    {
        Information = information;
        Status = status;
    }

    public TInformantion Information { get; }

    public TStatus Status { get; }
}
