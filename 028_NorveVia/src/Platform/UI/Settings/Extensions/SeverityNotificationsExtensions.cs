using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Extensions.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.UI.Settings.Extensions
{
    /// <summary>
    /// Helpers that combine two notification settings objects severity by severity.
    /// </summary>
    public static class SeverityNotificationsExtensions
    {
        /// <summary>
        /// Mutates and returns source; other is left unchanged and its items whose Id the matching
        /// source list lacks are appended to it, so merging the same two again adds nothing.
        /// </summary>
        public static SeverityNotifications MergeWith(this SeverityNotifications source, SeverityNotifications other)
        {
            MergeEventNotifications(source.Critical.Value, other.Critical.Value);
            MergeEventNotifications(source.FunctionalFailure.Value, other.FunctionalFailure.Value);
            MergeEventNotifications(source.Important.Value, other.Important.Value);
            MergeEventNotifications(source.Informational.Value, other.Informational.Value);
            return source;
        }

        private static void MergeEventNotifications(IList<EventNotifications> destination, IList<EventNotifications> source)
        {
            // Skips a severity when either list is null; appending from an empty source changes
            // nothing.
            if (source != null && destination != null && (source.Any() || destination.Any()))
            {
                destination.AddRange(source.Where(item => destination.All(existing => existing.Id != item.Id)).ToList());
            }
        }
    }
}
