using System;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.UI.Core.Services.Configurable;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// 020's commitable settings transaction over UI.Core's configurable value, as the settings
    /// pages open one: changes stay in the transaction until it is committed to its parent.
    /// </summary>
    public class ConfigurableValueExtensionsTests
    {
        private sealed record Settings
        {
            public int Level { get; set; }
        }

        private static ConfigurableValue<Settings> Root(int level) =>
            new(new Settings { Level = level }, s => s with { });

        [Fact]
        public void Commit_HandsTheTransactionsChangesToItsParent()
        {
            var root = Root(1);
            var transaction = root.BeginCommitableTransaction();

            transaction.Configure(s => s.Level = 5);
            Assert.Equal(1, root.Value.Level);
            Assert.True(transaction.HasChanges);

            transaction.Commit();

            Assert.Equal(5, root.Value.Level);
            Assert.True(root.HasChanges);
            Assert.Equal(1, root.OriginalValue.Level);
        }

        [Fact]
        public void ACommittedTransactionTakesNoMoreChanges()
        {
            var transaction = Root(1).BeginCommitableTransaction();
            transaction.Configure(s => s.Level = 2);
            transaction.Commit();

            Assert.Throws<InvalidOperationException>(() => transaction.Configure(s => s.Level = 3));
        }

        [Fact]
        public void AChangeThatLeadsBackToTheOriginalLeavesNothingToCommit()
        {
            var root = Root(1);
            var transaction = root.BeginCommitableTransaction();

            transaction.Configure(s => s.Level = 2);
            transaction.Configure(s => s.Level = 1);
            transaction.Commit();

            Assert.False(root.HasChanges);
            Assert.Equal(7, Apply(root.GetModificator(), 7));
        }

        [Fact]
        public void AnOpenTransactionFollowsItsParentAndKeepsItsOwnChange()
        {
            var root = Root(1);
            var transaction = root.BeginCommitableTransaction();
            transaction.Configure(s => s.Level += 10);

            root.UpdateValue(new Settings { Level = 4 });

            Assert.Equal(4, transaction.OriginalValue.Level);
            Assert.Equal(14, transaction.Value.Level);
        }

        private static int Apply(Action<Settings> modify, int level)
        {
            var settings = new Settings { Level = level };
            modify(settings);
            return settings.Level;
        }
    }
}
