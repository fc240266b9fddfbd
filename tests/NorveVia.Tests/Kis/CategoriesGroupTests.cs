using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's parental control game content categories: a category starts blocked when the child's
    /// stored list holds its id, and loading saves nothing; blocking or unblocking one writes the
    /// list once and saves; blocking the whole group saves once; the group is blocked only when every
    /// category is.
    /// </summary>
    public class CategoriesGroupTests
    {
        private static (CategoriesGroup<PegiContentCategories>, List<uint>, List<string>) Group(params uint[] stored)
        {
            var blocked = stored.ToList();
            var saves = new List<string>();
            var group = new CategoriesGroup<PegiContentCategories>(blocked, () => saves.Add(string.Join(",", blocked)));
            group.AddCategories(new[] { PegiContentCategories.Violence, PegiContentCategories.Online, PegiContentCategories.Fear });
            return (group, blocked, saves);
        }

        [Fact]
        public void ACategoryStartsBlockedWhenTheStoredListHoldsIt()
        {
            var (group, _, saves) = Group((uint)PegiContentCategories.Online);

            Assert.Equal(new[] { false, true, false }, group.Categories.Select(c => c.IsBlocked));
            Assert.False(group.IsBlocked);
            Assert.Empty(saves);
        }

        [Fact]
        public void EachCategoryChangeWritesTheListAndSaves()
        {
            var (group, blocked, saves) = Group((uint)PegiContentCategories.Online);

            group.Categories[0].IsBlocked = true;
            group.Categories[1].IsBlocked = false;

            Assert.Equal(new uint[] { 512 }, blocked);
            Assert.Equal(new[] { "513,512", "512" }, saves);
        }

        [Fact]
        public void BlockingTheGroupBlocksEveryCategoryAndSavesOnce()
        {
            var (group, blocked, saves) = Group((uint)PegiContentCategories.Online);

            group.IsBlocked = true;

            Assert.True(group.IsBlocked);
            Assert.Equal(new uint[] { 512, 513, 515 }, blocked.OrderBy(id => id));
            Assert.Equal(new[] { "513,512,515" }, saves);
        }
    }
}
