/*
 * Represents an application control criterion that matches by category. It turns the stored
 * category string into a KLCategory criterion and compares categories without regard to letter
 * case.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class KlCategoryItemViewModel : CriterionItemViewModel
    {
        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.KlCategory;

        public KlCategoryItemViewModel(string klCategory, string name)
        {
            Guard.ArgumentIsNotNull(klCategory, nameof(klCategory));
            Guard.ArgumentIsNotNull(name, nameof(name));

            KlCategory = klCategory;
            Name = name;
        }

        public string Name { get; }
        public string KlCategory { get; }

        public override Criterion GetCriterion()
        {
            return new Criterion
            {
                CriterionType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType.KLCategory,
                KlCategory = KlCategory
            };
        }

        protected override int GetHashCodeCore()
        {
            // Hashes the upper-cased category so that values differing only in case, such as abc
            // and ABC, hash alike, as EqualsCore requires.
            return EqualityComparer<string?>.Default.GetHashCode(KlCategory?.ToUpperInvariant());
        }

        protected override bool EqualsCore(CriterionItemViewModel other)
        {
            // The cast assumes the other item is also a category item; any other type throws
            // InvalidCastException.
            var klCategoryItemViewModel = (KlCategoryItemViewModel) Guard.EnsureArgumentIsNotNull(other, nameof(other));
            return string.Equals(KlCategory, klCategoryItemViewModel.KlCategory, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
