/*
 * Base for criterion list items that fixes how equality works. Equals and GetHashCode are sealed,
 * check the record type and runtime type here, and hand the field comparison to EqualsCore and
 * GetHashCodeCore. A subclass therefore compares only its own fields and can cast the argument
 * directly.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public abstract class CriterionItemViewModel : CheckableListItemBase
    {
        public abstract CriterionRecordType CriterionType { get; }

        public abstract Criterion GetCriterion();
        protected abstract bool EqualsCore(CriterionItemViewModel other);
        protected abstract int GetHashCodeCore();

        public override bool IsValid()
        {
            return true;
        }

        public sealed override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;

            // Matching CriterionType alone is not enough; the exact runtime types must also match,
            // which is what lets subclasses cast in EqualsCore.
            if (!(obj is CriterionItemViewModel other) || other.CriterionType != CriterionType ||
                other.GetType() != GetType())
                return false;

            return EqualsCore(other);
        }

        public sealed override int GetHashCode()
        {
            int hashCode = 336785102;
            int hashingMultiplier = -1521134295;

            hashCode = hashCode * hashingMultiplier + CriterionType.GetHashCode();
            hashCode = hashCode * hashingMultiplier + GetHashCodeCore();

            return hashCode;
        }
    }
}
