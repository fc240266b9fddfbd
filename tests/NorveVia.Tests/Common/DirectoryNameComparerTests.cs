using System.Collections.Generic;
using NorveVia.UI.Core.Services.Drives;
using Xunit;

namespace NorveVia.Tests.Common
{
    public class DirectoryNameComparerTests
    {
        [Theory]
        [InlineData(@"D:\Backup", @"d:\backup\", true)]
        [InlineData(@"D:\", @"d:", true)]
        [InlineData(@"D:\Backup", @"D:\Backup2", false)]
        [InlineData(null, null, true)]
        [InlineData(@"D:\Backup", null, false)]
        public void NamesDifferingInCaseOrTrailingSlashAreOneDirectoryAndHashAlike(string x, string y, bool equal)
        {
            var comparer = DirectoryNameComparer.Instance;

            Assert.Equal(equal, comparer.Equals(x, y));
            if (equal && x != null)
            {
                Assert.Equal(comparer.GetHashCode(x), comparer.GetHashCode(y));
                Assert.Single(new HashSet<string>(new[] { x, y }, comparer));
            }
        }
    }
}
