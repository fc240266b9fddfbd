using System;
using NorveVia.Kis.UI.Services.License;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The reserve code state that the reserve-licence provider rebuilds on every notice and
    /// compares with the last one to skip unchanged states.
    /// </summary>
    public class ReserveCodeStateTests
    {
        [Fact]
        public void RebuiltStatesWithTheSameContentsAreEqualAndHashAlike()
        {
            ReserveCodeState Build() => new ReserveCodeState { ActivationCode = "CODE", ExpirationDate = new DateTime(2030, 1, 2) };
            var first = Build();
            var second = Build();

            Assert.True(first.Equals(second));
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.False(first.Equals(new ReserveCodeState { ActivationCode = "OTHER", ExpirationDate = new DateTime(2030, 1, 2) }));
        }
    }
}
