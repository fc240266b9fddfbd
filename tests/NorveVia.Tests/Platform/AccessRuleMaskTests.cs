using NorveVia.Platform.UI.Shell.ApplicationControl;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class AccessRuleMaskTests
    {
        [Fact]
        public void SettingAPermissionReplacesTheOldOneDropsInheritanceAndKeepsLogging()
        {
            var read = AccessRuleMask.Read;
            var mask = read.Log(read.Inherit(AccessRuleMask.Write.Deny(0)), true);

            mask = read.Ask(read.Deny(read.Inherit(mask)));

            Assert.Equal(ApplicationRuleActionPermissionType.Ask, read.PermissionType(mask));
            Assert.Equal(ApplicationRuleActionPermissionType.Block, AccessRuleMask.Write.PermissionType(mask));
            Assert.True(read.IsReporingEnabled(mask));
            Assert.False(read.IsInherited(mask));
            Assert.Equal(ApplicationRuleActionPermissionType.Allow, read.PermissionType(read.Allow(mask)));
        }

        [Fact]
        public void LogTogglesAndAggregatesCoverAllFourBlocks()
        {
            var delete = AccessRuleMask.Delete;

            Assert.False(delete.IsReporingEnabled(delete.Log(delete.Log(0))));
            Assert.Equal(0x8888u, AccessRuleMask.AllInherit);
            Assert.Equal(0x3333u, AccessRuleMask.AllDeny);
            Assert.Equal(0x1111u, AccessRuleMask.AllAsk);
        }
    }
}
