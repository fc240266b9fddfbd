/*
 * Binds the generic tweaker base to SecurityScript and feeds it a WindowsTroubleshootingScanTask,
 * adding nothing beyond that constructor wiring.
 */
namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.Service
{
    using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
    using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;
    using NorveVia.UI.Platform.Services.Tasks.Avz;

    internal sealed class WindowsTroubleshootingService : AvzSecurityTweaker<SecurityScript>
    {
        public WindowsTroubleshootingService(WindowsTroubleshootingScanTask avzScanTask) : base(avzScanTask) { }
    }
}
