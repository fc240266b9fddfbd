/*
 * Builds the versions from the current minor up to a target minor within the same major.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.Services.Extensions
{
    public static class ProductVersionsExtentions
    {
        public static System.Version[] GenerateNextVersionsSeries(this System.Version current, int targetMinorRelease) =>
            GenerateVersionSeries(current.Major, current.Minor, targetMinorRelease);

        private static System.Version[] GenerateVersionSeries(int major, int minorFrom, int minorTo)
        {
            Guard.Assert(minorFrom >= 0);

            // Example: current 3.2 with target 5 gives count 4 and versions 3.2, 3.3, 3.4 and 3.5.
            // Build and revision are dropped, and a target below the current minor fails the
            // assert.
            var count = minorTo - minorFrom + 1;
            Guard.Assert(count > 0);

            return Enumerable.Aggregate(Enumerable.Range(minorFrom, count), new List<System.Version>(count),
                (versions, minorRelease) =>
                {
                    versions.Add(new System.Version(major, minorRelease));
                    return versions;
                }, versions => versions.ToArray());
        }
    }
}
