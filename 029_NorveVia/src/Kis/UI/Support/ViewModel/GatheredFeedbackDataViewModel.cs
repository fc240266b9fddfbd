/*
 * View model that totals the product files selected in the base class's ProductFiles, giving their
 * count, summed size and summed packed size. It recalculates once in the constructor and again on
 * every SelectionChanged event from the feedback service. Each property setter raises
 * PropertyChanged, so bound views refresh. ConfirmCommand hands control to the navigator, which
 * opens the beta feedback window.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Views.Support.ViewModel;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public sealed class GatheredFeedbackDataViewModel : BaseGatheredDataViewModel
    {
        private readonly BetaFeedbackReportingService _service;

        private ulong _fileSizePackSum;
        private ulong _fileSizeSum;
        private int _fileSizeCount;

        public GatheredFeedbackDataViewModel(
            BetaFeedbackReportingService service, ViewNavigator viewNavigator)
            : base(service)
        {
            Guard.ArgumentIsNotNull(service);
            Guard.ArgumentIsNotNull(viewNavigator);

            ConfirmCommand = new DelegateCommand(viewNavigator.ShowBetaFeedbackWindow);

            _service = service;
            // The handler is wrapped as a weak event with its own unsubscribe delegate, so the
            // service's event does not keep this view model alive by itself.
            _service.SelectionChanged += WeakEventHandler.Wrap(OnSelectionChanged, eh => _service.SelectionChanged -= eh);

            // Run once here so the totals are filled before any selection change arrives.
            RecalculateSize();
        }

        public ulong FileSizePackSum
        {
            get
            {
                return _fileSizePackSum;
            }
            private set
            {
                _fileSizePackSum = value;
                RaisePropertyChanged();
            }
        }

        public ulong FileSizeSum
        {
            get
            {
                return _fileSizeSum;
            }
            private set
            {
                _fileSizeSum = value;
                RaisePropertyChanged();
            }
        }
        public int FileSizeCount
        {
            get
            {
                return _fileSizeCount;
            }
            private set
            {
                _fileSizeCount = value;
                RaisePropertyChanged();
            }
        }

        public ICommand ConfirmCommand { get; private set; }

        public ICommand SwitchProductFile { get; private set; }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            RecalculateSize();
        }

        /// <summary>
        /// Sums into locals and assigns each property once at the end, so each property raises one
        /// change notification per recalculation. Example: selected files of 100 and 50 with pack
        /// sizes 40 and 20, plus one unselected file, give count 2, sum 150 and pack sum 60.
        /// </summary>
        private void RecalculateSize()
        {
            int filesSelectedCount = 0;
            ulong fileSizeSum = 0;
            ulong fileSizePackSum = 0;

            foreach (var item in ProductFiles)
            {
                if (!item.Selected)
                {
                    continue;
                }
                filesSelectedCount++;
                fileSizeSum += item.Size;
                fileSizePackSum += item.PackSize;
            }
            FileSizeCount = filesSelectedCount;
            FileSizeSum = fileSizeSum;
            FileSizePackSum = fileSizePackSum;

        }
    }
}
