using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Framework.Guards;
using Microsoft.Win32;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
    /// <summary>
    /// Registry picker for the path browse dialog: the tree starts at the registry hives, every key
    /// and value is accepted, and auto-completion offers the loaded children of the selected key.
    /// </summary>
    public sealed class RegistryBrowseDialogViewModel : PathBrowseDialogViewModelBase<RegistryPathItem>
    {
        public RegistryBrowseDialogViewModel(string title, string helpTopic)
        {
            Guard.ArgumentIsNotNullOrEmpty(title);

            Title = title;
            HelpTopic = helpTopic;

            foreach (var hive in new[] { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig })
            {
                Paths.Add(new RegistryPathItem(hive));
            }
        }

        protected override void FillAutoComplete(string fullPath)
        {
            var selectedPathItem = SelectedPathItem;

            Task.Factory.StartNew(() =>
            {
                if (string.IsNullOrEmpty(fullPath) || selectedPathItem?.Paths == null)
                {
                    return new ObservableCollection<AutoCompletion>();
                }

                return new ObservableCollection<AutoCompletion>(selectedPathItem.Paths
                    .Select(p => p.FullPath)
                    .Where(path => !string.IsNullOrEmpty(path) && path.StartsWith(fullPath, StringComparison.OrdinalIgnoreCase))
                    .Take(100)
                    .Select(SingleStringAutoCompletion.Create)
                    .ToList());
            }).ContinueWith(t => InUiAsync(() =>
            {
                // Results of a request the user has typed past are dropped.
                if (string.Equals(FullPath, fullPath, StringComparison.OrdinalIgnoreCase))
                {
                    AutoCompleteItems = t.Result;
                }
            }, DispatcherPriority.Background));
        }
    }
}
