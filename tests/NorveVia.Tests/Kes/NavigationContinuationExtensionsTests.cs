using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.Services.Navigation;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// A page's follow-up runs only when the navigation it waited for was confirmed, with the
    /// argument the page handed back.
    /// </summary>
    public class NavigationContinuationExtensionsTests
    {
        [Theory]
        [InlineData(NavigationResult.Confirmed, 7, new[] { 7 })]
        [InlineData(NavigationResult.Confirmed, null, new[] { 0 })]
        [InlineData(NavigationResult.Cancelled, 7, new int[0])]
        public void FollowUpRunsOnlyOnConfirmationWithTheReturnedArgument(NavigationResult result, object arg, int[] expected)
        {
            var seen = new List<int>();

            new Finished(result, arg).OnConfirmed<int>(seen.Add);

            Assert.Equal(expected, seen);
        }

        [Fact]
        public void ArgumentOfAnotherTypeIsRefused()
        {
            var seen = new List<int>();

            Assert.ThrowsAny<ArgumentException>(() => new Finished(NavigationResult.Confirmed, "7").OnConfirmed<int>(seen.Add));
            Assert.Empty(seen);
        }

        private sealed class Finished : INavigationContinuation
        {
            private readonly NavigationResult _result;
            private readonly object _arg;

            public Finished(NavigationResult result, object arg)
            {
                _result = result;
                _arg = arg;
            }

            public void Continue(Action<NavigationResult, object> continuation) => continuation(_result, _arg);
        }
    }
}
