/*
 * A criterion item matching a file hash, carrying the file name it came from through its base
 * class. Equality and the hash use only the Hash string, so two items with the same hash and
 * different source file names are equal.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Guards;
using CriterionKind = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class HashItemViewModel : SourceFileNameItemViewModel
    {
        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.Hash;

        public HashItemViewModel(string hash, string sourceFileName) :
            base(sourceFileName)
        {
            Guard.ArgumentIsNotNull(hash);
            Hash = hash;
        }

        public string Hash { get; }

        protected override Criterion GetCriterionCore()
        {
            return new Criterion
            {
                CriterionType = CriterionKind.Hash,
                FileHash = Hash
            };
        }

        /// <summary>
        /// The default string comparer hashes consistently with the ordinal == used in EqualsCore,
        /// so equal items get equal hash codes.
        /// </summary>
        protected override int GetHashCodeCore() => EqualityComparer<string>.Default.GetHashCode(Hash);

        protected override bool EqualsCore(CriterionItemViewModel other)
            => Hash == ((HashItemViewModel)Guard.EnsureArgumentIsNotNull(other)).Hash;
    }
}
