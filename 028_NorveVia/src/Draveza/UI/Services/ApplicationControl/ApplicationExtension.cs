using System.Linq;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    /// <summary>
    /// Extension methods for application.
    /// </summary>
    public static class ApplicationExtension
    {
        /// <summary>
        /// Searches for the specified application.
        /// </summary>
        /// <param name="application">
        /// Top-level application.
        /// </param>
        /// <param name="appId">
        /// Application id.
        /// </param>
        /// <returns>
        /// The found application.
        /// </returns>
        public static Platform.NativeInterop.Structs.Application Find(this Platform.NativeInterop.Structs.Application application, ulong appId)
        {
            // Throws or fails in whatever way Option.Value does when no node has the id, so
            // callers must be sure the id exists in the tree.
            return TryFind(application, appId).Value;
        }

        /// <summary>
        /// Searches for the specified application.
        /// </summary>
        /// <param name="application">
        /// Top-level application.
        /// </param>
        /// <param name="appId">
        /// Application id
        /// </param>
        /// <returns>
        /// Some or None
        /// </returns>
        public static Option<Platform.NativeInterop.Structs.Application> TryFind(this Platform.NativeInterop.Structs.Application application, ulong appId)
        {
            Guard.ArgumentIsNotNull(application, null, nameof(application));

            if (application.Id == appId)
            {
                return Option.Some(application);
            }

            // Depth-first, in child order: Select is lazy, so the search stops at the first
            // subtree that finds the id and later children are never searched.
            foreach (var ch in application.Childs
                .Select(ch => ch.TryFind(appId))
                .Where(res => res.HasValue))
            {
                return ch;
            }

            return Option.None<Platform.NativeInterop.Structs.Application>();
        }

        /// <summary>
        /// Search for the root group of specified application.
        /// </summary>
        /// <param name="rootApplication">
        /// Root application from tree.
        /// </param>
        /// <param name="appId">
        /// Searched application id.
        /// </param>
        /// <returns>
        /// Root group of application or None if not found.
        /// </returns>
        public static Option<Platform.NativeInterop.Structs.Application> TryFindRootGroup(this Platform.NativeInterop.Structs.Application rootApplication, ulong appId)
        {
            Guard.ArgumentIsNotNull(rootApplication, null, nameof(rootApplication));

            var app = rootApplication.TryFind(appId);
            if (!app.HasValue)
            {
                return app;
            }

            var parent = rootApplication.TryFind(app.Value.ParentID);
            if (!parent.HasValue)
            {
                // The parent id is not in this tree, so None is returned rather than the
                // application itself.
                return parent;
            }

            // A node whose ParentID equals its own Id is treated as the tree root, so its direct
            // child app is the top-level group returned.
            if (parent.Value.Id == parent.Value.ParentID)
            {
                return app;
            }

            // Climbs one level and repeats from the root, so each step searches the whole tree
            // again; a chain of depth d costs about d full searches.
            return rootApplication.TryFindRootGroup(app.Value.ParentID);
        }
    }
}
