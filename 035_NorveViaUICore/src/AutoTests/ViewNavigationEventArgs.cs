/*
 * Event data that pairs a navigated view with its view model. The generic base requires a non-null
 * view but allows a null view model, and converts to and from a (view, viewModel) tuple, including
 * through Deconstruct. The sealed object-typed subclass adds the kind of navigation and is the
 * type that ViewNavigationEvents raises.
 */
using System;

namespace NorveVia.UI.Core.Autotests
{
    public sealed class ViewNavigationEventArgs : ViewNavigationEventArgs<object, object>
    {
        public ViewNavigationEventArgs(object view, object viewModel, ElementNavigationType navigationType) 
            : base(view, viewModel)
        {
            Framework.Guards.Guard.ArgumentIsNotNull(view);

            NavigationType = navigationType;
        }

        public ElementNavigationType NavigationType { get; }
    }

    public class ViewNavigationEventArgs<TView, TViewModel>: EventArgs
        where TView : class
        where TViewModel : class 
    {
        public ViewNavigationEventArgs(TView view, TViewModel viewModel)
        {
            View = Framework.Guards.Guard.EnsureArgumentIsNotNull(view);
            ViewModel = viewModel;
        }

        public TView View { get; }

        public TViewModel ViewModel { get; }

        public void Deconstruct(out TView view, out TViewModel viewModel)
        {
            view = View;
            viewModel = ViewModel;
        }

        /// <summary>
        /// A tuple with a null view fails the constructor guard, so this conversion throws.
        /// </summary>
        public static implicit operator ViewNavigationEventArgs<TView, TViewModel>((TView view, TViewModel viewModel) tuple)
            => new ViewNavigationEventArgs<TView, TViewModel>(tuple.view, tuple.viewModel);

        public static implicit operator (TView view, TViewModel viewModel)(ViewNavigationEventArgs<TView, TViewModel> args)
            => (args.View, args.ViewModel);
    }
}
