/*
 * Walks a wrapper's ParentOption links upward and yields each ancestor's Id.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    public static class ApplicationWrapperExtensions
    {
        /// <summary>
        /// Lazily yields the nearest parent first and the top ancestor last, without the node's own
        /// Id. A parentless node gives an empty sequence, and the guard runs only on first
        /// enumeration.
        /// </summary>
        public static IEnumerable<ulong> GetParentIdList(this ApplicationWrapper applicationWrapper)
        {
            Guard.ArgumentIsNotNull(applicationWrapper);

            var currentParentIdOption = applicationWrapper.ParentOption;
            while (currentParentIdOption.HasValue)
            {
                yield return currentParentIdOption.Value.Id;
                currentParentIdOption = currentParentIdOption.Value.ParentOption;
            }
        }
    }
}
