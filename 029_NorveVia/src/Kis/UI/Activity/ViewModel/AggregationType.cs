/*
 * Lists the kinds by which activity items can be aggregated. NotSupported is first, so it is the
 * value 0 and default(AggregationType).
 */
namespace NorveVia.Kis.UI.Activity.ViewModel
{
    public enum AggregationType
	{
		NotSupported,
		DnD,
		Game,
		RiskwareDetectedNone,
		MalwareDetectedNone,
		ObjectDeleted,
		ObjectCured
	}
}
