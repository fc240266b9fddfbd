using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.DefaultSecurityApplicationNotification.ViewModel
{
    public sealed class DefaultSecurityApplicationDialogViewModel : BaseViewModel
    {
        private bool _closeWindowFlag;

        public DefaultSecurityApplicationDialogViewModel()
        {
            // The command only sets CloseWindowFlag; closing the window is left to whatever binds
            // to that flag.
            SetAsDefaultCommand = new DelegateCommand(() =>
                {
                    CloseWindowFlag = true;
                });
        }

        /// <summary>
        /// Флаг, отвечающий за необходимость закрыть View окна <see cref="View.DefaultSecurityApplicationDialog"/>
        /// </summary>
        public bool CloseWindowFlag
        {
            get { return _closeWindowFlag; }
            // PropertyChanged is raised on every set, even when the value does not change, so
            // setting true twice notifies twice.
            private set
            {
                _closeWindowFlag = value;
                RaisePropertyChanged(nameof(CloseWindowFlag));
            }
        }

        /// <summary>
        /// Команда назначения продукта защитным решением по умолчанию
        /// </summary>
        public ICommand SetAsDefaultCommand { get; private set; }
    }
}
