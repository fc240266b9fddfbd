using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed partial class ScanTaskViewModelAiUsageProvider : IAiUsageProvider<ScanTaskViewModel>
{
}
