/*
 * Marks an action tile as using AI only when its runtime type is one of the two scan tile view
 * models; a null tile throws.
 */
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class ActionTileViewModelAiUsageProvider : IAiUsageProvider<ActionTileViewModel>
{
	public bool UseAi(ActionTileViewModel contextObject)
	{
		return ObjectExtensions.In(contextObject.GetType(), typeof(ScanActionsTileViewModel), typeof(TotalScanTileViewModel));
	}
}
