using System;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Visuals.Controls.PathTextBlock;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Framework.IoC;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class CoreMissingMembersTests
    {
        public interface IDependency
        {
        }

        public sealed class Dependency : IDependency
        {
        }

        public sealed class Holder
        {
            public Holder(IDependency dependency) => Dependency = dependency;

            public IDependency Dependency { get; }
        }

        private sealed class LazyBuilder : DependencyOverridesBuilder<Holder>
        {
            public LazyBuilder(IUnityContainer container) : base(container)
            {
            }

            public LazyBuilder WithProvider(Func<IDependency> provider)
            {
                SetDependency(provider);
                return this;
            }
        }

        [Fact]
        public void DependencyOverridesBuilder_AsksTheProviderAtEachResolve()
        {
            var calls = 0;
            var builder = new LazyBuilder(new UnityContainer()).WithProvider(() => { calls++; return new Dependency(); });
            Assert.Equal(0, calls);

            var first = builder.Build<Holder>();
            var second = builder.Build<Holder>();

            Assert.Equal(2, calls);
            Assert.NotSame(first.Dependency, second.Dependency);
        }

        [Theory]
        [InlineData("", ValidationResult.Empty)]
        [InlineData("dns.example.org", ValidationResult.Valid)]
        [InlineData("8.8.8.8", ValidationResult.Valid)]
        [InlineData("https://dns.example.org/dns-query", ValidationResult.Valid)]
        [InlineData("bad host!", ValidationResult.Malformed)]
        public void GetDnsValidationResult_TellsEmptyValidAndMalformed(string address, ValidationResult expected)
        {
            Assert.Equal(expected, address.GetDnsValidationResult());
        }

        [Fact]
        public void StringChecks_OfCore_ReadStringsAsTheFrameworkOnesDo()
        {
            Assert.True(((string)null).IsNullOrWhiteSpace());
            Assert.True(" \t".IsNullOrWhiteSpace());
            Assert.True(" ".IsNotNullOrEmpty());
            Assert.False("".IsNotNullOrEmpty());
            Assert.True("a".IsNotNullOrWhiteSpace());
        }

        [Theory]
        [InlineData(@"C:\dir\lib.dll,-1244", @"C:\dir\lib.dll", -1244)]
        [InlineData(@"""C:\dir\app.exe"",2", @"C:\dir\app.exe", 2)]
        [InlineData(@"C:\dir\app.exe", @"C:\dir\app.exe", 0)]
        [InlineData(@"C:\a,b\app.exe", @"C:\a,b\app.exe", 0)]
        public void SplitFilePathAndIconIndex_SplitsATrailingIndexOnly(string value, string path, int index)
        {
            Assert.Equal(path, IconRetriever.SplitFilePathAndIconIndex(value, out var iconIndex));
            Assert.Equal(index, iconIndex);
        }

        [Theory]
        [InlineData(@"c:\dir", true, 'C')]
        [InlineData(@"\\?\D:\dir", true, 'D')]
        [InlineData(@"E:", true, 'E')]
        [InlineData(@"\\srv\share\dir", false, '\0')]
        [InlineData(@"C:dir", false, '\0')]
        [InlineData(@"dir\file", false, '\0')]
        public void IsDrivePath_TakesPathsRootedAtADriveLetter(string path, bool expected, char letter)
        {
            Assert.Equal(expected, LongPathDrive.IsDrivePath(path, out var driveLetter));
            Assert.Equal(letter, driveLetter);
        }

        [Fact]
        public void StatisticsUpdateLinearInterval_HasATime()
        {
            Assert.Equal(TimeSpan.FromSeconds(1), new TimesProvider().GetTimeSpan(TimeId.StatisticsUpdateLinearInterval));
        }

        [Theory]
        [InlineData(@"C:\dir\file.txt", 100, @"C:\dir\file.txt")]
        [InlineData(@"C:\Users\someone\Documents\file.txt", 20, @"C:\Users...\file.txt")]
        [InlineData(@"C:\Users\someone\a-very-long-file-name.txt", 12, @"...-name.txt")]
        [InlineData(@"C:\dir\file.txt", 0, @"C:\dir\file.txt")]
        public void StringTrimmer_PutsTheEllipsisBeforeTheLastName(string text, double width, string expected)
        {
            Assert.Equal(expected, StringTrimmer.Trim(text, width, s => s.Length));
        }
    }
}
