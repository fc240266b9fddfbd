/*
 * Base for criteria tied to a source file. GetCriterion is sealed, so each subclass builds its
 * criterion in GetCriterionCore, and the stored file name is always written into FullName
 * afterwards.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public abstract class SourceFileNameItemViewModel : CriterionItemViewModel
    {
        protected SourceFileNameItemViewModel(string sourceFileName)
        {
            SourceFileName = sourceFileName;
        }

        public string SourceFileName { get; set; }


        public sealed override Criterion GetCriterion()
        {
            var criterion = this.GetCriterionCore();
            criterion.FullName = SourceFileName;
            return criterion;
        }

        protected abstract Criterion GetCriterionCore();
    }
}
