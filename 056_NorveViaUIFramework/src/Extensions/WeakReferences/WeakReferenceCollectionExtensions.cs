using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Extensions.WeakReferences
{
    /// <summary>
    /// Methods that make It easier to use weak references.
    /// </summary>
    public static class WeakReferenceCollectionExtensions
    {
        /// <summary>
        /// Removes dead (whose target is collected) weak references from the collection.
        /// </summary>
        public static int RemoveDeadTargets<T>(
            this ICollection<WeakReference<T>> references
        ) where T : class
        {
            Guard.ArgumentIsNotNull(references);

            // Returns the number removed. Targets collected at any point before this check count
            // as dead.
            return references.RemoveAll(reference => !reference.TryGetTarget(out _));
        }

        /// <summary>
        /// Checks if any weak reference has the specified reference as target.
        /// </summary>
        public static bool ContainsTarget<T>(
            this ICollection<WeakReference<T>> references,
            T target,
            bool cleanup = true
        ) where T : class
        {
            Guard.ArgumentIsNotNull(references);
            Guard.ArgumentIsNotNull(target);

            if (cleanup)
            {
                references.RemoveDeadTargets();
            }

            // Compares by reference, so an equal but distinct object is not treated as a match.
            return references.Any(reference =>
                reference.TryGetTarget(out T? victim) && victim == target
            );
        }

        /// <summary>
        /// Adds weak reference on specified target to the collection
        /// if any weak reference doesn't contains the specified target.
        /// </summary>
        public static bool AddTargetIfMissing<T>(
            this ICollection<WeakReference<T>> references,
            T target,
            bool cleanup = true
        ) where T : class
        {
            Guard.ArgumentIsNotNull(references);
            Guard.ArgumentIsNotNull(target);

            // With cleanup disabled, dead entries stay in the collection and only the liveness
            // check skips them.
            if (references.ContainsTarget(target, cleanup))
            {
                return false;
            }

            references.Add(new WeakReference<T>(target));
            return true;
        }

        /// <summary>
        /// Removes weak references on the specified target from the collection.
        /// </summary>
        public static int RemoveTarget<T>(
            this ICollection<WeakReference<T>> references,
            T target,
            bool cleanup = true
        ) where T : class
        {
            Guard.ArgumentIsNotNull(references);
            Guard.ArgumentIsNotNull(target);

            if (cleanup)
            {
                references.RemoveDeadTargets();
            }

            // Removes every live entry that points at the target, so duplicates are removed too.
            // The count does not include the dead entries pruned earlier.
            return references.RemoveAll(reference =>
                reference.TryGetTarget(out T? victim) && victim == target
            );
        }

        /// <summary>
        /// Returns strong references to the targets that were alive during the scan. Holding this
        /// list keeps those objects from being collected.
        /// </summary>
        public static IList<T> GetAliveTargets<T>(
            this ICollection<WeakReference<T>> references,
            bool cleanup = true
        ) where T : class
        {
            Guard.ArgumentIsNotNull(references);

            if (cleanup)
            {
                references.RemoveDeadTargets();
            }

            var result = new List<T>();

            foreach (var reference in references)
            {
                // A target may be collected between the cleanup and this check, so liveness is
                // tested again.
                if (reference.TryGetTarget(out var target))
                {
                    result.Add(target);
                }
            }

            return result;
        }
    }
}
