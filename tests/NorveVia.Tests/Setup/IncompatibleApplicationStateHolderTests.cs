using NorveVia.Setup.UI.Services.IncompatibleSoftware;
using Xunit;

namespace NorveVia.Tests.Setup
{
    public class IncompatibleApplicationStateHolderTests
    {
        [Fact]
        public void UnknownApplicationsReadAsCheckedButOnlySetOnesAreDefined()
        {
            var holder = new IncompatibleApplicationIsCheckedForRemoveStateHolder();
            holder["kept"] = false;

            Assert.True(holder["other"]);
            Assert.False(holder["kept"]);
            Assert.False(holder.HasDefinedStateForApplication("other"));
            Assert.True(holder.HasDefinedStateForApplication("kept"));
        }
    }
}
