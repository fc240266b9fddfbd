using System;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Framework.IoC;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class DependencyOverridesAndValidationTests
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
        [InlineData("192.0.2.1", ValidationResult.Valid)]
        [InlineData("https://dns.example.org/dns-query", ValidationResult.Valid)]
        [InlineData("bad host!", ValidationResult.Malformed)]
        public void GetDnsValidationResult_TellsEmptyValidAndMalformed(string address, ValidationResult expected)
        {
            Assert.Equal(expected, address.GetDnsValidationResult());
        }
    }
}
