/*
 * Exposes the error reporting service's list of gathered files for binding and keeps it current
 * while the view is active. The constructor reads the service's list once. Activate subscribes to
 * the service's change event and re-reads the list, and Deactivate unsubscribes. Each change swaps
 * in the new list and raises PropertyChanged.
 */
using System.Collections.Generic;

using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ErrorReporting;




namespace NorveVia.UI.Platform.Views.Support.ViewModel
{
    /// <summary>
    /// Представление модели для отображения собранных данных.
    /// </summary>
    public abstract class BaseGatheredDataViewModel : BaseViewModel, IActivationAware
    {
        
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="service">Сервис поддержки.</param>  
        public BaseGatheredDataViewModel( BaseErrorReportingService service )
        {
            Guard.ArgumentIsNotNull( service );
            
            _service = service;
            ProductFiles = service.ReportFiles;
        }

 
        /// <summary>
        /// Собранные данные
        /// </summary>  
        public IList<TroubleListItem> ProductFiles { get; private set; }


        /// <inheritdoc />
        public void Activate()
        {
            _service.ReportFilesChanged += OnDefaultCollectionChanged;
            // Re-reads the list because it may have been replaced while unsubscribed, then raises
            // the notification so bindings pick it up.
            ProductFiles = _service.ReportFiles;
            RaisePropertyChanged( nameof( ProductFiles ) );
        }


        /// <inheritdoc />
        public void Deactivate()
        {
            // Stops updates until the next Activate. Each Activate adds one subscription, so the
            // two calls need to alternate.
            _service.ReportFilesChanged -= OnDefaultCollectionChanged;
        }


        private void OnDefaultCollectionChanged( IList< TroubleListItem > newList )
        {
            // The property is replaced rather than modified in place, so the change notification
            // is what refreshes the bindings.
            ProductFiles = newList;
            RaisePropertyChanged( nameof( ProductFiles ) );
        }


        private readonly BaseErrorReportingService _service;
    }
} 
