using System.Windows.Input;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.RebootPage.ViewModel
{
    /// <summary> Модель представления страницы перезагрузки. </summary>
    public class RebootPageViewModel
        : BaseViewModel
    {
        /// <summary>
        /// Конструктор модели представления для <see cref="RebootPage"/>.
        /// </summary>
        /// <param name="productType">Тип продукта</param>
        /// <param name="systemLifecycleOperations">Операции жизненного цикла ОС.</param>
        public RebootPageViewModel(
            ProductType productType,
            SystemLifecycleOperations systemLifecycleOperations)
        {
            Guard.ArgumentIsNotNull(systemLifecycleOperations, nameof(systemLifecycleOperations));
            ProductType = productType;
            // Rebooting goes through the confirmation step. The command has no CanExecute, so it
            // is always enabled.
            RebootOperationSystemCommand = new DelegateCommand(systemLifecycleOperations.RebootOperationSystemWithConfirm);
        }

        ///<summary> Команда перезагрузки ОС.</summary>
        public ICommand RebootOperationSystemCommand { get; private set; }

        ///<summary> Тип продукта. KIS или Tracker </summary>
        public ProductType ProductType { get; private set; }
    }
}
