namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service
{
    using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
    using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;
    using NorveVia.UI.Platform.Services.Tasks.Avz;

    /// <summary>
    /// Binds the shared AVZ tweaker logic to the privacy cleaner scripts; the module registers it
    /// as a singleton, so every cleaner page shares one search/fix/restore run.
    /// </summary>
    public sealed class PrivacyCleanerService : AvzSecurityTweaker<PrivacyCleanerScript>
    {
        public PrivacyCleanerService(PrivacyCleanerTask avzScanTask) : base(avzScanTask) { }
    }
}
