/*
 * Shows the chain of processes that leads to one process. The constructor refreshes the given
 * ProcessTree asynchronously, then looks up the process on the UI thread and fills in the
 * root-to-process path, the executable's icon and the program name. Until that continuation runs,
 * ChainItems is empty, ProgramName is an empty string and FileIcon is null, so bindings first show
 * a blank view.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards.Contracts;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;

using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity {
    public sealed class ApplicationExecuteChainViewModel : BaseViewModel {
        public ApplicationExecuteChainViewModel(ulong processId, ProcessTree processTree)
        {
            // A process id of zero is rejected before any work starts.
            Guard.Argument(processId != 0);
            Guard.ArgumentIsNotNull(processTree);

            Tracer.TraceInformation($"ApplicationExecuteChainViewModel for processId={processId}");
            _processTree = processTree;
            // The lookup and the property writes run in the continuation on the UI thread, after
            // UpdateAsync finishes, so the tree is queried only after its refresh. The properties
            // change only inside Do, using the info found for processId.
            _processTree.UpdateAsync()
                .ContinueOnUi(() => _processTree.TryGetProcessActivityInfo(processId)
                        .Do(processActivityInfo =>
                        {
                            Tracer.TraceInformation("Updating ApplicationExecuteChainViewModel info");
                            // ChainItems is replaced with a new collection rather than filled in
                            // place, so the setter's PropertyChanged is what makes bindings pick
                            // up the chain.
                            ChainItems = new ObservableCollection<ProcessActivityTreeItem>(processTree.GetPathFromRootTo(processActivityInfo));
                            FileIcon = IconRetriever.GetIcon(processActivityInfo.ApplicationInfo.Path);
                            ProgramName = processActivityInfo.ApplicationInfo.ApplicationName;
                        }));
        }



        private string _programName = string.Empty;

        public System.Windows.Media.ImageSource FileIcon {
            get => _fileIcon;
            private set {
                _fileIcon = value;
                RaisePropertyChanged(nameof(FileIcon));
            }
        }
        public string ProgramName
        {
            get => _programName;
            private set
            {
                _programName = value;
                RaisePropertyChanged(nameof(ProgramName));
            }
        }

        private ObservableCollection<ProcessActivityTreeItem> _chainItems = new ObservableCollection<ProcessActivityTreeItem>();
        public ObservableCollection<ProcessActivityTreeItem> ChainItems
        {
            get => _chainItems;
            private set
            {
                _chainItems = value;
                RaisePropertyChanged(nameof(ChainItems));
            }
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");

        private readonly ProcessTree _processTree;

        private System.Windows.Media.ImageSource _fileIcon;
    }
}
