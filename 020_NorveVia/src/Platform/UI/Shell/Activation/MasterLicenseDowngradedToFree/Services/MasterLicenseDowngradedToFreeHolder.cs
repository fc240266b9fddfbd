namespace NorveVia.Platform.UI.Shell.Activation.MasterLicenseDowngradedToFree.Services;

using NorveVia.UI.Framework.Log;

/// <summary>
///     Токен, содержащий информацию о том, запущен ли сценарий, в рамках которого мастер-лицензия стала Free
///     по таймауту серверной синхронизации.
/// </summary>
public sealed class MasterLicenseDowngradedToFreeHolder
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");

    public MasterLicenseDowngradedToFreeHolder()
    {
        this.IsRunning = false;
    }

    /// <summary>
    /// This holds a plain flag with no synchronisation and no nesting count. A second Start
    /// followed by one Finish leaves it false.
    /// </summary>
    public bool IsRunning { get; private set; }

    public void StartScenario()
    {
        Trace.TraceInformation("Start MasterLicenseDowngradedToFree scenario");
        this.IsRunning = true;
    }

    public void FinishScenario()
    {
        Trace.TraceInformation("Finish MasterLicenseDowngradedToFree scenario");
        this.IsRunning = false;
    }
}
