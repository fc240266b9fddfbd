/*
 * Per-side distances, fixed at initialisation and zero when a side is not set.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public sealed class Offsets
{
	public double Left { get; init; }

	public double Bottom { get; init; }

	public double Right { get; init; }
	
	public double Top { get; init; }
}
