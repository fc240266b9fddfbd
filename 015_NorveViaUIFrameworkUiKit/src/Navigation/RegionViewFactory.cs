using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Creates the view of a region by its name.
    /// </summary>
    public interface IRegionViewFactory
    {
        FrameworkElement CreateView(string viewName);
    }

    /// <summary>
    /// Resolves the views that <see cref="RegionViewRegistrationExtensions.RegisterView{TView}"/>
    /// registered under their names.
    /// </summary>
    public sealed class RegionViewFactory : IRegionViewFactory
    {
        private readonly IUnityContainer _container;

        public RegionViewFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        public FrameworkElement CreateView(string viewName) =>
            Guard.EnsureIsInstanceOfType<FrameworkElement>(_container.Resolve<object>(viewName), propertyName: viewName);
    }
}
