/*
 * Groups patch view models under one status as an expandable tree row whose tri-state check box
 * summarizes the children and pushes a new state down to all of them. The group listens to every
 * child's PropertyChanged and re-raises it under the same name, so a child's IsChecked change
 * refreshes the group's box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.PatchUpdates.ViewModel;

public class PatchDataGroupViewModel : BaseViewModel, IExpandable
{
    public PatchDataGroupViewModel(IEnumerable<PatchDataViewModel> patches, UiPatchStatus patchStatus)
    {
        Patches = new List<PatchDataViewModel>(patches);
        PatchStatus = patchStatus;
        IsExpanded = true;
        Subscribe();
    }

    public UiPatchStatus PatchStatus { get; }
    public IEnumerable<PatchDataViewModel> Patches { get; }
    public bool IsExpanded { get; set; }

    public bool? IsChecked
    {
        get
        {
            // An empty group reports false.
            if (Patches.Count() > 0)
            {
                if (Patches.All(static i => i.IsChecked))
                {
                    return true;
                }

                // Some checked and some unchecked is the mixed state; the only remaining case,
                // none checked, falls through to false.
                if (Patches.Any(static i => i.IsChecked) && Patches.Any(static i => i.IsChecked == false))
                {
                    return null;
                }
            }

            return false;
        }
        set
        {
            // Setting null on a mixed group changes nothing; on a fully checked group it unchecks
            // every patch, because GetValueOrDefault turns null into false.
            if (IsChecked == value)
            {
                return;
            }

            var boolValue = value.GetValueOrDefault();
            Patches.ForEach(n => n.IsChecked = boolValue);
        }
    }

    private void Subscribe()
    {
        Patches.ForEach(n => n.PropertyChanged += UpdateCheckBoxes);
    }

    private void UpdateCheckBoxes(object sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(e.PropertyName);
    }
}
