/*
 * Turns one native criterion into the view model item that displays and edits it.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public interface ICriteriaItemFactory
    {
        CriterionItemViewModel MakeCriteriaItemViewModel(Criterion criterion);
    }
}
