// Stand-in constructor (kes): a new native rule record, which the Kes system integrity monitor
// rules page builds from its rule item.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class FileAndRegistryMonitorRule
    {
        public FileAndRegistryMonitorRule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1768049448u))
        {
        }
    }
}
