/*
 * Base ICommand that runs a supplied delegate and tracks CanExecuteChanged subscribers. Handlers
 * are registered both with WPF's CommandManager.RequerySuggested and in a list of weak references.
 * RaiseCanExecuteChanged prunes dead references from that list and invokes the remaining handlers
 * on the UI thread. Execute records the command and its parameter in IExecutedCommandsHistory when
 * that service is registered, then runs the delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.RelayCommand
{
  public abstract class RelayCommandBase : ICommand
  {
    private readonly Action<object> _executeMethod;
    private readonly Predicate<object> _canExecuteMethod;
    /// <summary>
    /// Held weakly so subscribers can be collected without unsubscribing. It is guarded by
    /// _lockObject and replaced with a new list on each raise.
    /// </summary>
    private IList<WeakReference> _canExecuteChangedHandlers = new List<WeakReference>();
    private readonly object _lockObject = new object();

    protected RelayCommandBase( Action<object> executeMethod, Predicate<object> canExecuteMethod )
    {
      Guard.ArgumentIsNotNull( executeMethod );
      Guard.ArgumentIsNotNull( canExecuteMethod );

      _executeMethod = executeMethod;
      _canExecuteMethod = canExecuteMethod;
    }

    public event EventHandler CanExecuteChanged
    {
      add
      {
        lock (_lockObject)
        {
          AddHandler( value );
          // Also subscribing to RequerySuggested lets WPF's own requery events reach the handler,
          // in addition to explicit RaiseCanExecuteChanged calls.
          CommandManager.RequerySuggested += value;
        }
      }

      remove
      {
        lock (_lockObject)
        {
          RemoveHandler( value );
          CommandManager.RequerySuggested -= value;
        }
      }
    }

    public void RaiseCanExecuteChanged()
    {
      OnCanExecuteChanged();
    }

    public void Execute( object parameter )
    {
      // The container is queried on every execution, so a history service registered after
      // construction is still used.
      var container = ServiceLocator.GetService<IUnityContainer>();
      if (container.IsTypeRegistered( typeof( IExecutedCommandsHistory ) ))
      {
        container.Resolve<IExecutedCommandsHistory>().AddCommand( this, parameter );
      }

      _executeMethod( parameter );
    }

    public bool CanExecute( object parameter )
    {
      return _canExecuteMethod( parameter );
    }

    protected virtual void OnCanExecuteChanged()
    {
      List<object> liveHandlers;

      lock (_lockObject)
      {
        // Copying live targets into strong references keeps them alive until they are invoked.
        // Rebuilding the list from them drops entries whose handlers were collected.
        liveHandlers = _canExecuteChangedHandlers
          .Select( reference => reference.Target )
          .Where( reference => reference != null )
          .ToList();

        _canExecuteChangedHandlers = liveHandlers
          .Select( r => new WeakReference( r ) )
          .ToList();
      }

      // Handlers run after the lock is released, so a handler may subscribe or unsubscribe without
      // contending for _lockObject.
      Executers.InUiSync(() =>
      {
        foreach (EventHandler handler in liveHandlers)
          handler( this, EventArgs.Empty );
      } );
    }

    private void AddHandler( EventHandler handler )
    {
      _canExecuteChangedHandlers.Add( new WeakReference( handler ) );
    }

    private void RemoveHandler( EventHandler handler )
    {
      // Iterates backwards so RemoveAt does not shift entries still to be visited. References
      // whose handler was collected are removed in the same pass.
      for (int i = _canExecuteChangedHandlers.Count - 1; i >= 0; i--)
      {
        WeakReference reference = _canExecuteChangedHandlers[i];
        EventHandler target = reference.Target as EventHandler;
        if (target == null || target == handler)
        {
          _canExecuteChangedHandlers.RemoveAt( i );
        }
      }
    }
  }
}
