/*
 * Three levels of feature availability, ordered from Unavailable (zero) to Available.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
	public enum FeatureAvailability
	{
		Unavailable,
		Limited,
		Available
	}
}
