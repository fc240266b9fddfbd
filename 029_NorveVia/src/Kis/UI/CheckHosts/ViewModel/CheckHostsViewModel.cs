/*
 * View model for the hosts file check: it starts in the NotCured state, and its cure command calls
 * the base class CureHosts and then switches to Cured, raising a property change notification each
 * time the state is set.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CheckHosts.ViewModel
{
    public class CheckHostsViewModel : CheckHostsBaseViewModel
    {
        #region Private fields
        private CheckHostsState _checkHostsState;
        #endregion
        #region Constructor

        public CheckHostsViewModel(IHostFileController hostFileController)
            : base(hostFileController)
        {
            CheckHostsState = CheckHostsState.NotCured;
            // The state moves to Cured only after CureHosts returns; if it throws, the state stays
            // NotCured.
            CureHostsCommand = new DelegateCommand(() =>
            {
                CureHosts();
                CheckHostsState = CheckHostsState.Cured;
            }
            );

        }
        #endregion

        #region Public properties

        public ProductType ProductType { get; private set; }
        
        /// <summary>
        /// изменение состояния представления проверки и лечения
        /// </summary>
        public CheckHostsState CheckHostsState
        {
            get { return _checkHostsState; }
            set
            {
                _checkHostsState = value; 
                // The name string must match the property name exactly, or bindings to
                // CheckHostsState will not refresh.
                RaisePropertyChanged("CheckHostsState");
            }
        }

        /// <summary>
        /// Команда выполняющая лечение hosts файла.
        /// </summary>
        public ICommand CureHostsCommand { get; private set; }
        #endregion


    }
}
