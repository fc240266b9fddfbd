using System;
using NorveVia.UI.Framework.Guards;
using Xunit;

namespace NorveVia.Tests.Framework
{
    [Collection(nameof(Guard.GuardFailed))]
    public class GuardTests
    {
        [Flags]
        private enum Access
        {
            Read = 1,
            Write = 2
        }

        [Fact]
        public void ArgumentChecksThrowWithTheParameterNameAndPassValuesThrough()
        {
            var error = Assert.Throws<ArgumentNullException>(() => Guard.ArgumentIsNotNull((object)null, null, "value"));
            Assert.Equal("value", error.ParamName);

            var text = "text";
            Assert.Same(text, Guard.EnsureArgumentIsNotNull(text));
            Assert.Same(text, text.EnsureArgumentIsNotNull());
            Assert.Throws<ArgumentException>(() => Guard.ArgumentIsNotNullOrEmpty(string.Empty));
            Assert.Throws<ArgumentException>(() => Guard.ArgumentIsNotNullOrWhiteSpace(" "));
            Assert.Throws<ArgumentException>(() => Guard.Argument(false));
        }

        [Fact]
        public void EnsureChecksThrowGuardExceptionOrReturnTheValue()
        {
            int? number = 5;
            Assert.Equal(5, number.EnsureIsNotNull());
            Assert.Throws<GuardException>(() => Guard.EnsureIsNotNull((string)null));

            object boxed = "text";
            Assert.Equal("text", Guard.EnsureIsInstanceOfType<string>(boxed));
            Assert.Throws<GuardException>(() => Guard.EnsureIsInstanceOfType<Uri>(boxed));
            Assert.Throws<ArgumentException>(() => Guard.EnsureArgumentIsInstanceOfType<Uri>(boxed));
            Assert.Throws<GuardException>(() => Guard.EnsureAssertion(3, value => value > 5));
        }

        [Fact]
        public void ReportingChecksRaiseGuardFailedWithoutThrowing()
        {
            Exception reported = null;
            EventHandler<GuardFailedEventArgs> handler = (sender, args) => reported = args.OriginalException;
            Guard.GuardFailed += handler;
            try
            {
                Assert.True(Guard.Assert(true, "never reported"));
                Assert.Null(reported);

                int value = 7;
                Assert.False(Guard.Assert(false, $"value was {value}"));
                Assert.IsType<GuardException>(reported);
                Assert.Equal("value was 7", reported.Message);

                Assert.False(Guard.IsNotNull<object>(null, "missing"));
                Assert.Equal("missing", reported.Message);

                Guard.Fail("Failed {0}", 1);
                Assert.Equal("Failed 1", reported.Message);
            }
            finally
            {
                Guard.GuardFailed -= handler;
            }
        }

        [Fact]
        public void ValidEnumAcceptsMembersAndFlagCombinationsOnly()
        {
            Guard.ArgumentIsValidEnum(Access.Read | Access.Write);
            Assert.Throws<ArgumentOutOfRangeException>(() => Guard.ArgumentIsValidEnum((Access)4));
            Assert.Throws<ArgumentOutOfRangeException>(() => Guard.ArgumentIsValidEnum((DayOfWeek)9));
        }

        [Fact]
        public void CollectionAndGuidChecksRejectEmptyValues()
        {
            Assert.Throws<ArgumentException>(() => Guard.ArgumentCollectionIsNotNullOrEmpty(new int[0]));
            Assert.Throws<ArgumentNullException>(() => Guard.ArgumentCollectionIsNotNullOrEmpty(null));
            Assert.Throws<ArgumentException>(() => Guard.ArgumentIsNotEmptyGuid(Guid.Empty));
        }
    }
}
