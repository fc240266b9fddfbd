using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    /// <summary>
    /// Class for confirmation object, when you need to display the empty category confirmation dialog.
    /// </summary>
    public sealed class EmptyCategoryConfirmationObject : ConfirmationObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyCategoryConfirmationObject"/> class.
        /// </summary>
        /// <param name="emptyCategories">Empty category names.</param>
        public EmptyCategoryConfirmationObject(IEnumerable<string> emptyCategories)
        {
            // The sequence is materialized once, so Count and EmptyCategories agree even if the
            // source is lazy or can only be enumerated once.
            var resultEmptyCategories = Guard.EnsureIsNotNull(emptyCategories).ToList();
            EmptyCategories = resultEmptyCategories;
            Count = resultEmptyCategories.Count;
        }

        /// <summary>
        /// Name of empty categories.
        /// </summary>
        public IEnumerable<string> EmptyCategories { get; }

        /// <summary>
        /// Count of emtqy categories.
        /// </summary>
        public int Count { get; }
    }
}
