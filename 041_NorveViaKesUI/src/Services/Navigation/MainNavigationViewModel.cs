/*
 * Keeps a single current page view model plus a stack of the pages it replaced, giving forward and
 * back navigation. Reading CurrentPage for the first time lazily opens the main page. Each forward
 * step builds a NavigationContext whose back action is GoBack and gives it to the page factory, so
 * the page confirming or cancelling pops back to the previous page. SetCurrentPage deactivates the
 * outgoing page, activates the incoming one and raises the CurrentPage change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using NorveVia.UI.Common;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public abstract class MainNavigationViewModel : BaseViewModel
    {
        private INotifyPropertyChanged _currentPage;
        /// <summary>
        /// Pages left behind by forward navigation, with the most recent on top; GoBack restores
        /// them in reverse order.
        /// </summary>
        private readonly Stack< INotifyPropertyChanged > _states = new Stack<INotifyPropertyChanged>();

        protected abstract INotifyPropertyChanged GetMainPage( INavigationConfirmation confirmation );

        protected MainNavigationViewModel() : this( "Navigation" ) { }

        protected MainNavigationViewModel( string traceComponent ) : base( traceComponent ) { }

        public INotifyPropertyChanged CurrentPage
        {
            get
            {
                // First access goes to the main page, so the getter does not return null once
                // GetMainPage returns a page.
                if ( _currentPage == null )
                {
                    GoToMainPage();
                }
                return _currentPage;
            }
        }

        /// <summary>
        /// Needs at least one page on the stack. The replaced page is disposed only after the
        /// restored page is active and the trace has read its type name.
        /// </summary>
        private void GoBack()
        {
            var pageToRemove = _currentPage;
            SetCurrentPage( _states.Pop() );
            Tracer.TraceInformation( $"Transition back from {pageToRemove.GetType().Name} to {_currentPage.GetType().Name} page" );
            ( pageToRemove as IDisposable )?.Dispose();
        }

        private void GoToMainPage() => Go( context => GetMainPage( context ) );

        /// <summary>
        /// The context is created before the factory runs so the new view model receives it as its
        /// confirmation object. The optional release is registered as a continuation, so it runs
        /// after the back step for either a confirmed or a cancelled result. The same context is
        /// returned so callers can attach more continuations.
        /// </summary>
        protected INavigationContinuation Go<TViewModel>( Func<INavigationConfirmation, TViewModel> factory, Action release = null ) where TViewModel : INotifyPropertyChanged
        {
            NavigationContext context = new NavigationContext( GoBack );
            if ( release != null )
            {
                context.Continue( ( r, a ) => release() );
            }

            Go( factory( context ) );
            return context;
        }

        private void Go( INotifyPropertyChanged viewModel )
        {
            // The first page, normally the main page, has nothing to push, so the stack stays
            // empty.
            if ( _currentPage != null )
            {
                _states.Push( _currentPage );
            }
            Tracer.TraceInformation( $"Transition forward from {_currentPage?.GetType().Name ?? "null"} to {viewModel.GetType().Name} page" );
            SetCurrentPage( viewModel );
        }

        /// <summary>
        /// The outgoing page is deactivated before the field changes and the incoming page is
        /// activated afterwards; the binding sees the change only after both steps.
        /// </summary>
        private void SetCurrentPage( INotifyPropertyChanged viewModel )
        {
            ( _currentPage as IActivationAware )?.Deactivate();

            _currentPage = viewModel;
            ( _currentPage as IActivationAware )?.Activate();

            RaisePropertyChanged( nameof( CurrentPage ) );
        }
    }
}
