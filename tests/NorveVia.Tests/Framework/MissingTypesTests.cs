using System;
using NorveVia.UI.Framework.Cryptography;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Attributes;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.NativeMethods.Utils;
using NorveVia.UI.Framework.SystemInfo;
using Xunit;

namespace NorveVia.Tests.Framework
{
    // Listens to the static Guard.GuardFailed event, so it must not run beside tests that trip a guard.
    [Collection(nameof(Guard.GuardFailed))]
    public class MissingTypesTests
    {
        public sealed class Dependency
        {
        }

        public sealed class MarkedConsumer
        {
            public MarkedConsumer()
            {
            }

            [RegisterDependencyConstructor]
            public MarkedConsumer(Dependency dependency)
            {
                Dependency = dependency;
            }

            public MarkedConsumer(Dependency dependency, string title)
            {
                Title = title;
            }

            public Dependency Dependency { get; }

            public string Title { get; }
        }

        [Fact]
        public void Container_BuildsWithTheMarkedConstructorRatherThanTheLongest()
        {
            var container = new UnityContainer();
            container.RegisterType<Dependency>(LifetimeType.Singleton);

            var consumer = container.Resolve<MarkedConsumer>();

            Assert.Same(container.Resolve<Dependency>(), consumer.Dependency);
            Assert.Null(consumer.Title);
        }

        [Fact]
        public void ParamSplitter_GivesLowAndSignedHighWord()
        {
            Assert.True(ParamSplitter.TryGetHiLoWords(0xFF880005L, out short low, out short high));
            Assert.Equal(5, low);
            Assert.Equal(-120, high);
        }

        [Fact]
        public void ParamSplitter_FailsOnValuesWiderThan32Bits()
        {
            Assert.False(ParamSplitter.TryGetHiLoWords(0x1_0000_0001L, out short low, out short high));
            Assert.Equal(0, low);
            Assert.Equal(0, high);
        }

        [Fact]
        public void HashProvider_GivesTheSha256OfTheUtf8Text()
        {
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", HashProvider.CalculateSha256FromString("abc"));
        }

        [Fact]
        public void GuardedSingleOrDefault_ReportsAndUsesNoneOfSeveralMatches()
        {
            Exception reported = null;
            EventHandler<GuardFailedEventArgs> handler = (sender, args) => reported = args.OriginalException;
            Guard.GuardFailed += handler;
            try
            {
                Assert.Equal("b1", new[] { "a", "b1", "c" }.GuardedSingleOrDefault(x => x.StartsWith("b")));
                Assert.Null(reported);

                Assert.Null(new[] { "a", "b1", "b2" }.GuardedSingleOrDefault(x => x.StartsWith("b")));
                Assert.NotNull(reported);
            }
            finally
            {
                Guard.GuardFailed -= handler;
            }
        }

        [Fact]
        public void OperatingSystemChecks_CompareTheWindowsVersionAndRejectOtherPlatforms()
        {
            var windows7 = new OperatingSystem(PlatformID.Win32NT, new Version(6, 1, 7601));

            Assert.True(windows7.IsWin7OrHigher());
            Assert.False(windows7.IsWin10OrHigher());
            Assert.False(new OperatingSystem(PlatformID.Unix, new Version(10, 0)).IsVistaOrHigher());
        }
    }

    [CollectionDefinition(nameof(Guard.GuardFailed), DisableParallelization = true)]
    public sealed class GuardFailedListeners
    {
    }
}
