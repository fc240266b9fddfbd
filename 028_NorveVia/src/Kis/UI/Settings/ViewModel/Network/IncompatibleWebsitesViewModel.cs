/*
 * Shows a list of automatically excluded websites, copied once from the view at construction. It
 * also offers a command that clears both the source and the displayed copy.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    public class IncompatibleWebsitesViewModel : BaseViewModel
    {
        public IncompatibleWebsitesViewModel(IAutoExcludesView autoExcludesView)
        {
            Guard.ArgumentIsNotNull(autoExcludesView);
            // A one-time copy: later changes in autoExcludesView do not appear here until a new
            // instance is built.
            AutoExcludesList = new ObservableCollection<string>(autoExcludesView.Get());
            ClearCommand = new DelegateCommand(() =>
                                               {
                                                   autoExcludesView.Clear();
                                                   // The local collection is separate from the source,
                                                   // so it has to be cleared as well for the view to
                                                   // update.
                                                   AutoExcludesList.Clear();
                                               });
        }

        public ObservableCollection<string> AutoExcludesList
        {
            get; set;
        }

        public ICommand ClearCommand
        {
            get;
            private set;
        }

    }
}
