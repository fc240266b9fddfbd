using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.Kes.UI.Agreements.Eula;
using NorveVia.Kes.UI.PatchUpdates.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 041's patch-update list as the patch page builds it: one group per patch status in the order
    /// the statuses first appear; a group's check box is checked when all its patches are, mixed
    /// when some are, clear when none are; checking it checks every patch (what confirming installs
    /// reads), clearing it (also from checked to mixed, as a three-state box cycles) clears them
    /// all, and a patch's change is passed on as the group's.
    /// </summary>
    public class PatchDataTreeModelTests
    {
        [Fact]
        public void GroupsFollowTheStatusAndTheirCheckBoxFollowsThePatches()
        {
            // The licence dialog's launcher (a WPF window launcher) is never reached here.
            var launcher = (EulaViewLauncher)RuntimeHelpers.GetUninitializedObject(typeof(EulaViewLauncher));
            PatchDataViewModel Patch(UiPatchStatus status, bool isChecked) =>
                new(launcher) { PatchStatus = status, IsChecked = isChecked };
            var patches = new[]
            {
                Patch(UiPatchStatus.Revoked, false), Patch(UiPatchStatus.Applicable, true),
                Patch(UiPatchStatus.Applicable, false), Patch(UiPatchStatus.Revoked, false)
            };

            var tree = new PatchDataTreeModel(patches);
            var groups = tree.PatchGroups.ToList();
            var applicable = groups[1];
            var raised = new List<string>();
            applicable.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

            Assert.Equal(new[] { UiPatchStatus.Revoked, UiPatchStatus.Applicable }, groups.Select(g => g.PatchStatus));
            Assert.Equal(new[] { patches[1], patches[2] }, tree.GetChildren(applicable).Cast<PatchDataViewModel>());
            Assert.Empty(tree.GetChildren(patches[1]).Cast<object>());
            Assert.Null(applicable.IsChecked);
            Assert.False(groups[0].IsChecked);

            applicable.IsChecked = false;
            Assert.False(applicable.IsChecked);
            Assert.False(patches[1].IsChecked);

            groups[0].IsChecked = true;
            Assert.True(patches[0].IsChecked && patches[3].IsChecked);
            Assert.True(groups[0].IsChecked);
            groups[0].IsChecked = null;
            Assert.False(patches[0].IsChecked || patches[3].IsChecked);

            patches[2].IsChecked = true;
            Assert.Contains(nameof(PatchDataViewModel.IsChecked), raised);
            Assert.Null(applicable.IsChecked);
        }
    }
}
