/*
 * Obsolete command classes that adapt typed or parameterless delegates to the object-based
 * delegates that RelayCommandBase stores. The base class handles execution, history recording and
 * change notification.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.RelayCommand
{
  [Obsolete("Use ObservableCommand instead", false)]
  public class RelayCommand<T> : RelayCommandBase
  {
    public RelayCommand( Action<T> executeMethod )
      : this( executeMethod, o => true )
    {
    }

    /// <summary>
    /// The wrapper lambdas cast each object parameter to T, so a parameter of the wrong type throws
    /// at call time. The base only ever sees those non-null lambdas, so the null checks below are
    /// what reject null delegates.
    /// </summary>
    public RelayCommand( Action<T> executeMethod, Func<T, bool> canExecuteMethod )
      : base( o => executeMethod( (T)o ), o => canExecuteMethod( (T)o ) )
    {
      Guard.ArgumentIsNotNull( executeMethod );
      Guard.ArgumentIsNotNull( canExecuteMethod );
    }

    /// <summary>
    /// Typed overload that boxes the parameter back to object and forwards to the base
    /// implementation.
    /// </summary>
    public bool CanExecute( T parameter )
    {
      return base.CanExecute( parameter );
    }

    public void Execute( T parameter )
    {
      base.Execute( parameter );
    }
  }

  [Obsolete("Use ObservableCommand instead")]
  public class RelayCommand : RelayCommandBase
  {
    public RelayCommand( Action executeMethod )
      : this( executeMethod, () => true )
    {
    }

    public RelayCommand( Action executeMethod, Func<bool> canExecuteMethod )
      : base( o => executeMethod(), o => canExecuteMethod() )
    {
      Guard.ArgumentIsNotNull(executeMethod);
      Guard.ArgumentIsNotNull(canExecuteMethod);
    }
  }
}
