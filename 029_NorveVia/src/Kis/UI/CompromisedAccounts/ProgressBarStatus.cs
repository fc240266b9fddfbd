/*
 * Three progress bar outcomes; None is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts
{
	public enum ProgressBarStatus
	{
		None,
		Success,
		Error
	}
}
