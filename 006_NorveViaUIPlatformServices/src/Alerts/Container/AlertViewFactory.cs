/*
 * Resolves an alert view of the requested type from the container and substitutes the given
 * parameterized alert context for the context dependency during that one resolution. The container
 * comes in through the constructor, is checked for null and is reused for every call.
 */
using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Platform.Services.Alerts.Container
{
    public sealed class AlertViewFactory
    {
        public AlertViewFactory([NotNull] IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        public TView GetAlertView<TView, TViewModelParameter>(
            [NotNull] IParameterizedAlertContext<TViewModelParameter> parameterizedAlertContext)
            where TViewModelParameter : PragueStruct
        {
            // The override is keyed by the closed generic context type, so it replaces only a
            // dependency declared as IParameterizedAlertContext of this exact TViewModelParameter.
            var parameters = new ResolverOverride[]
            {
                new DependencyOverride(typeof (IParameterizedAlertContext<TViewModelParameter>), parameterizedAlertContext)
            };

            return _container.Resolve<TView>(parameters);
        }

        private readonly IUnityContainer _container;
    }
}
