using NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// A trusted computer of behaviour detection is named by a host or NetBIOS name, an IPv4 or
    /// IPv6 address, a subnet or a rising address range.
    /// </summary>
    public class ComputerNameItemTests
    {
        [Theory]
        [InlineData("server-01", true)]
        [InlineData("build.corp.example", true)]
        [InlineData("10.0.0.1", true)]
        [InlineData("fe80::1", true)]
        [InlineData("10.0.0.0/8", true)]
        [InlineData("10.0.0.0/33", false)]
        [InlineData("10.0.0.1 - 10.0.0.9", true)]
        [InlineData("10.0.0.9 - 10.0.0.1", false)]
        [InlineData("10.0.0.1 - fe80::1", false)]
        [InlineData("192.168.0.15-100 - 192.168.1.1-5", true)]
        [InlineData("fe80::1-fe80::ff", true)]
        [InlineData("fe80::ff-fe80::1", false)]
        [InlineData("bad*name", false)]
        public void NameIsAcceptedOnlyInAKnownForm(string name, bool expected)
        {
            Assert.Equal(expected, new ComputerNameItem(name).IsValid());
        }

        [Fact]
        public void EmptyNameShowsNoErrorButIsNotValidWhileAnOverlongOneShowsIt()
        {
            Assert.False(new ComputerNameItem(string.Empty).IsHostInvalid);
            Assert.False(new ComputerNameItem(string.Empty).IsValid());
            Assert.True(new ComputerNameItem(new string('a', 256)).IsHostInvalid);
        }
    }
}
