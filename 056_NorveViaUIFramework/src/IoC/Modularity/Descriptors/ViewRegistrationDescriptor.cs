/*
 * Registers a view under its type's full name with the service type object. Resolving that name
 * builds the view and, when a view model type is given, resolves the view model and sets it as the
 * view's DataContext. The registration is transient and goes through a factory, and ApplyOrder 2
 * applies it after the module's type and map registrations.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using System;
using System.Windows;

namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors
{
    /// <summary>
    /// View registration descriptor.
    /// </summary>
    public sealed class ViewRegistrationDescriptor : BaseRegistrationDescriptor
    {
        /// <summary>
        /// Special type that tells that it is necessary to construct view without viewModel.
        /// </summary>
        public sealed class UnsetViewModel
        {
        }

        private readonly Type _viewType;
        private readonly Type _viewModelType;

        /// <summary>
        /// The key name matches the name used in ApplyTo, so two views with the same full name
        /// conflict during module validation.
        /// </summary>
        public ViewRegistrationDescriptor(Type viewType, Type viewModelType)
            : base(new RegistrationKey(typeof(object), viewType.FullName))
        {
            _viewType = viewType;
            _viewModelType = viewModelType;
        }

        public override int ApplyOrder => 2;

        public override void ApplyTo(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            // Unlike the type and map descriptors, this has no already-registered check; every
            // apply registers the named factory.
            container.RegisterType(typeof(object), typeof(object), LifetimeType.Transient, _viewType.FullName,
                new InjectionMember[] { new InjectionFactory(CreateView) });
        }

        private object CreateView(IUnityContainer container)
        {
            object view = container.Resolve(_viewType);

            // A view that is not a FrameworkElement, or one paired with UnsetViewModel, is
            // returned without a DataContext; otherwise the view model is resolved each time a
            // view is created.
            if (view is FrameworkElement element && _viewModelType != typeof(UnsetViewModel))
            {
                element.DataContext = container.Resolve(_viewModelType);
            }

            return view;
        }
    }
}
