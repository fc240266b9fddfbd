using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    /// <summary>
    /// Represents an exclusion group.
    /// </summary>
    public sealed class ExclusionPathGroup : ExclusionsGroup<ExclusionListItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExclusionPathGroup"/> class.
        /// </summary>
        /// <param name="categoryName">"Path" category name.</param>
        /// <param name="id">Group ID.</param>
        /// <param name="isAdmin">Grop has property IsAdmin.</param>
        /// <param name="exclusions">List of exclusions.</param>
        public ExclusionPathGroup(string categoryName, string id, bool? isAdmin, IEnumerable<ExclusionListItem> exclusions)
            : base(categoryName, id, exclusions)
        {
            // When isAdmin is null, the group is admin only if every exclusion is admin; an empty
            // list gives true.
            IsAdmin = isAdmin ?? exclusions.All(e => e.IsAdmin);
        }

        /// <summary>
        /// Group has property IsAdmin.
        /// </summary>
        public bool IsAdmin { get; }

        /// <summary>
        /// Exclusion has flag IsEdtiable.
        /// </summary>
        public bool IsEditable => Exclusions.All(exclusion => exclusion.IsEditable);

        /// <inheritdoc/>
        public override bool IsReadOnly() => !IsEditable;

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Equality uses only Id and IsAdmin, not the exclusions; GetHashCode is not overridden
            // here to match.
            return obj is ExclusionPathGroup exclusionGroup && exclusionGroup.Id == Id && exclusionGroup.IsAdmin == IsAdmin;
        }
    }
}
