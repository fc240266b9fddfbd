using System;
using NorveVia.UI.Framework.Eka.Optional;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public class OptionTests
    {
        [Fact]
        public void Some_RejectsNull_WhileFromReferenceMapsNullToNone_WhoseValueThrows()
        {
            Assert.Throws<ArgumentNullException>(() => Option.Some<string>(null));

            Assert.Same(Option<string>.None, Option.FromReference<string>(null));
            Assert.Equal("x", Option.FromReference("x").Value);
            Assert.Throws<NotSupportedException>(() => Option.FromReference<string>(null).Value);
        }

        [Fact]
        public void Equality_ComparesWrappedValues()
        {
            var first = Option.Some(new string('a', 2));
            var second = Option.Some(new string('a', 2));

            Assert.True(first == second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.True(Option.None<string>() == Option<string>.None);
            Assert.False(first == Option.None<string>());
            Assert.True(first != Option.Some("b"));
            Assert.False(first.Equals("aa"));
        }

        [Fact]
        public void EqualityOperator_HandlesNullOperands()
        {
            Option<string> nothing = null;

            Assert.True(nothing == null);
            Assert.False(nothing == Option.Some("a"));
            Assert.False(Option.Some("a") == nothing);
        }
    }
}
