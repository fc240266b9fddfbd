using System.Threading.Tasks;
using NorveVia.Kis.UI.StartActions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping.StartupWindow
{
    /// <summary>
    /// Shows the startup window: runs the product's startup actions, which open whatever window
    /// the start calls for. Products register their startup actions as <see cref="StartupActionsBase"/>.
    /// </summary>
    public class StartupActionsWindowProviderBase
    {
        private readonly IUnityContainer _container;

        public StartupActionsWindowProviderBase(IUnityContainer container)
        {
            container.ArgumentIsNotNull(null, nameof(container));
            _container = container;
        }

        public virtual Task ShowAsync()
        {
            return _container.Resolve<StartupActionsBase>().Run();
        }
    }
}
