using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Модель представления для отображения стримингового сервиса
    /// </summary>
    public sealed class StreamingServiceViewModel : BaseViewModel
    {
        public StreamingServiceViewModel(
            ConnectionPurpose purpose,
            IList<UiLocationInfo> locations,
            Action<StreamingServiceViewModel> selectCommand)
        {
            // The purpose and locations are kept as passed. The list is shared, not copied.
            purpose.ArgumentIsNotNull();
            locations.ArgumentIsNotNull();
            selectCommand.ArgumentIsNotNull();

            Purpose = purpose;
            Locations = locations;
            // The command passes this instance back, so one handler can serve every service entry.
            SelectCommand = new DelegateCommand(() => selectCommand(this));
        }

        /// <summary>
        /// Команда при нажатии кнопки выбора региона 
        /// </summary>
        public ICommand SelectCommand { get; internal set; }

        /// <summary>
        /// Назначение сервиса
        /// </summary>
        public ConnectionPurpose Purpose { get; }

        /// <summary>
        /// Локации сервиса
        /// </summary>
        public IList<UiLocationInfo> Locations { get; }
        /// <summary>
        /// Название сервиса
        /// </summary>
        public string Service => Purpose.ToString();

        /// <summary>
        /// Признак сервиса по умолчанию
        /// </summary>
        public bool IsDefault => string.IsNullOrEmpty(Purpose.ToString());
    }
}
