using System;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public class OptionExtensionsTests
    {
        [Fact]
        public void Chain_CallsOnlyTheBranchForTheCase()
        {
            var defaultCalls = 0;
            var result = Option.Some("a").Chain(v => Option.Some(v + "b"), () => { defaultCalls++; return Option.None<string>(); });
            Assert.Equal("ab", result.Value);
            Assert.Equal(0, defaultCalls);

            var outputCalls = 0;
            var fallback = Option.None<string>().Chain(v => { outputCalls++; return Option.Some(v); }, () => Option.Some("d"));
            Assert.Equal("d", fallback.Value);
            Assert.Equal(0, outputCalls);

            Assert.False(Option.None<string>().Chain(Option.Some).HasValue);
        }

        [Fact]
        public void Lift_TurnsNullResultIntoNone()
        {
            Assert.Equal("A", Option.Some("a").Lift(v => v.ToUpperInvariant()).Value);
            Assert.False(Option.Some("a").Lift<string, string>(_ => null).HasValue);
        }

        [Fact]
        public void LiftToNullable_GivesNullForNone()
        {
            Assert.Equal(1, Option.Some("a").LiftToNullable(v => v.Length));
            Assert.Null(Option.None<string>().LiftToNullable(v => v.Length));
        }

        [Fact]
        public void UnwrapOrCreate_RunsFactoryOnlyWhenEmpty()
        {
            var calls = 0;
            Assert.Equal("a", Option.Some("a").UnwrapOrCreate(() => { calls++; return "b"; }));
            Assert.Equal(0, calls);
            Assert.Equal("b", Option.None<string>().UnwrapOrCreate(() => { calls++; return "b"; }));
            Assert.Equal(1, calls);

            Assert.NotNull(Option.None<object>().UnwrapOrCreate());
            Assert.Null(Option.None<string>().Unwrap());
            Assert.Equal("a", Option.Some("a").Unwrap());
        }

        [Fact]
        public void If_FiltersSome_AndSkipsThePredicateForNone()
        {
            var some = Option.Some("a");
            Assert.Same(some, some.If(v => v == "a"));
            Assert.False(some.If(v => v == "b").HasValue);

            var none = Option.None<string>();
            Assert.Same(none, none.If(_ => throw new InvalidOperationException()));
        }

        [Fact]
        public void DoAndOtherwise_RunOnlyForTheirCase_AndReturnTheSameOption()
        {
            string seen = null;
            var otherwiseCalls = 0;
            var some = Option.Some("a");

            Assert.Same(some, some.Do(v => seen = v).Otherwise(() => otherwiseCalls++));
            Assert.Equal("a", seen);
            Assert.Equal(0, otherwiseCalls);

            seen = null;
            Option.None<string>().Do(v => seen = v).Otherwise(() => otherwiseCalls++);
            Assert.Null(seen);
            Assert.Equal(1, otherwiseCalls);
        }

        [Fact]
        public void Helpers_RejectNullArguments()
        {
            Assert.Throws<ArgumentNullException>(() => ((Option<string>)null).Unwrap());
            Assert.Throws<ArgumentNullException>(() => Option.Some("a").If(null));
        }
    }
}
