/*
 * A criterion item matching one full file path: it builds a FullName criterion from Path and uses
 * Path, compared as an ordinal string, for both equality and hashing.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Guards;
using CriterionKind = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class FullNameItemViewModel : CriterionItemViewModel
    {
        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.FullName;

        public FullNameItemViewModel(string path)
        {
            // A null path is rejected here, so Path is non-null for the life of the item.
            Guard.ArgumentIsNotNull(path);
            Path = path;
        }

        public string Path { get; }

        public override Criterion GetCriterion()
        {
            return new Criterion
            {
                CriterionType = CriterionKind.FullName,
                FullName = Path
            };
        }

        protected override int GetHashCodeCore() => EqualityComparer<string>.Default.GetHashCode(Path);

        protected override bool EqualsCore(CriterionItemViewModel other)
            => Path == ((FullNameItemViewModel)Guard.EnsureArgumentIsNotNull(other)).Path;
    }
}
