namespace NorveVia.Kis.UI.Services.Trace;

using System.Text;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

/// <summary>
/// Responsible for centralized collection and thread-safe storage of product events.
/// This class aggregates various event flags and data during a session, which are then
/// output by the diagnostics collector.
/// </summary>
/// <remarks>
/// This collector is registered as singleton.
/// </remarks>
public sealed class ProductEventsCollector
{
    private static ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Diagnostics);

    /// <summary>
    /// Gets or sets a value indicating whether the TFU wizard was shown. The TFU wizard is needed to clean
    /// TakeBack from CBU. After finish the TFU wizard, the probability of Self-Defense false positives decreases.
    /// </summary>
    public bool TroubleshottingWizardWasShown { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether cleanup is required.
    /// Cleanup is required after infected file movement and treatment in Active Disinfection mode.
    /// Further cleanup detection algorithm should determine which file paths need to be cleaned.
    /// In some cases (for example, movement and treatment of infected file by AED in GMode), cleanup is not required,
    /// because after Cleanup, activation error is occurred. This is proved by existing logs issue.
    /// </summary>
    public bool NeedCleanupAfterActiveDisinfection { get; set; }

    /// <summary>
    /// Traces the collected events.
    /// </summary>
    public void TraceCollectedEvents()
    {
        // Both flags go into one trace message so they appear together in the log, one "Name:
        // value" line each, for example "NeedCleanupAfterActiveDisinfection: False".
        var builder = new StringBuilder();

        builder.AppendLine($"{nameof(TroubleshottingWizardWasShown)}: {TroubleshottingWizardWasShown}");
        builder.AppendLine($"{nameof(NeedCleanupAfterActiveDisinfection)}: {NeedCleanupAfterActiveDisinfection}");

        // The values are read at the moment of tracing, so the log shows the state when tracing
        // was switched on, not a history of changes.
        Tracer.TraceInformation(builder.ToString());
    }
}
