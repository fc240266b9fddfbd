using JetBrains.Annotations;

using NorveVia.UI.Platform.Services.ErrorReporting;




namespace NorveVia.UI.Platform.Views.Support.ViewModel
{
    /// <summary>
    /// Представление модели для отображения собранных данных.
    /// </summary>
    public sealed class GatheredDataViewModel : BaseGatheredDataViewModel
    {       
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="service">Сервис поддержки.</param>  
        [ UsedImplicitly ]
        public GatheredDataViewModel( ErrorReportingService service ) : base( service )
        {}
    }
} 
