/*
 * Carries IncludeModules, which AddCriterionViewModel copies into directory source settings.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;

public class CriteriaOptions
{
	public bool IncludeModules { get; set; }
}
