/*
 * Product icon choices, implicitly numbered: Default 0, Legacy 1, Midori 2.
 */
namespace NorveVia.Kis.UI.Services
{
	public enum CustomProductIcon
	{
		Default,
		Legacy,
		Midori,
	}
}
