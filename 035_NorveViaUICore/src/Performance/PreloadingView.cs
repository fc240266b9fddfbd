/*
 * Preload wrapper contract: the task yields the wrapper once loaded, and IsFree says whether View
 * may be handed out.
 */
using System.Threading.Tasks;
using System.Windows;

namespace NorveVia.UI.Core.Performance;

public abstract class PreloadingView
{
	public abstract Task<PreloadingView> PreloadAsync();

	public abstract bool IsFree { get; }

	public abstract FrameworkElement View { get; }
}
