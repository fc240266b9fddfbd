/*
 * Copies the target product name from the migration startup parameters once, at construction, and
 * traces it under the Migration component; the value cannot change afterward.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.Migration.ViewModel;

public sealed class MigratingPageViewModel
{
    public MigratingPageViewModel(MigrationShellStartupParameters startupParameters)
    {
        startupParameters.ArgumentIsNotNull(nameof(startupParameters));
        TargetProductName = startupParameters.TargetProductName;
        Trace.TraceInformation($"Target product name: {TargetProductName}");
    }

    public string TargetProductName { get; }
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Migration");
}
