/*
 * Keeps the view's list of error report files in step with the error reporting service. The list
 * is taken at construction. While the view model is active, each change event from the service
 * replaces the list and raises a property change notification.
 */
#nullable enable

using System.Collections.Generic;
using NorveVia.Ksde.UI.Services.Support;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    public class GatheredDataViewModel : BaseViewModel, IActivationAware
    {

        private readonly ErrorReportingService _errorReportingService;

        /// <summary>
        /// Takes the service's current list here, so the property already holds data before
        /// Activate is called.
        /// </summary>
        public GatheredDataViewModel(ErrorReportingService errorReportingService)
        {
            Guard.ArgumentIsNotNull(errorReportingService, nameof(errorReportingService));
            _errorReportingService = errorReportingService;
            TroubleCollection = _errorReportingService.ReportFiles;
        }

        public IList<TroubleListItem> TroubleCollection { get; private set; }

        public void Activate()
        {
            // Subscribes before refreshing, so the list shown at activation is current even if it
            // changed after construction. A second Activate without a Deactivate between them adds
            // the handler twice.
            _errorReportingService.ReportFilesChanged += OnReportFilesChanged;
            OnReportFilesChanged(_errorReportingService.ReportFiles);
        }
        public void Deactivate()
        {
            // Removing the handler stops the service from calling back into an inactive view model
            // and drops the service's reference to it.
            _errorReportingService.ReportFilesChanged -= OnReportFilesChanged;
        }

        private void OnReportFilesChanged(IList<TroubleListItem> newList)
        {
            // The list reference is swapped rather than edited, so the property change notice is
            // what makes bound views read it again.
            TroubleCollection = newList;
            RaisePropertyChanged(nameof(TroubleCollection));
        }
    }
}
