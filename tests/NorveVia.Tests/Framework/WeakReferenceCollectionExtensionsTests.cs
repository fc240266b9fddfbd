using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Extensions.WeakReferences;
using Xunit;

namespace NorveVia.Tests.Framework
{
    /// <summary>
    /// Weak subscriber lists hold each target once, compared by reference (an equal but distinct
    /// object is another target), and removing a target drops every entry for it.
    /// </summary>
    public class WeakReferenceCollectionExtensionsTests
    {
        [Fact]
        public void TargetsAreAddedOncePerInstanceAndRemovedWithAllTheirEntries()
        {
            var first = new string('a', 3);
            var equal = new string('a', 3);
            var list = new List<WeakReference<string>>();

            Assert.True(list.AddTargetIfMissing(first));
            Assert.False(list.AddTargetIfMissing(first));
            Assert.True(list.AddTargetIfMissing(equal));
            list.Add(new WeakReference<string>(first));

            Assert.Equal(2, list.RemoveTarget(first));
            Assert.False(list.ContainsTarget(first));
            Assert.Same(equal, Assert.Single(list.GetAliveTargets()));
            GC.KeepAlive(first);
        }
    }
}
