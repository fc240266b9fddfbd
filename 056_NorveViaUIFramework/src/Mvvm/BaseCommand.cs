namespace NorveVia.UI.Framework.Mvvm;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using Threading.Executing;

/// <summary>
/// Represents implementation of common UI framework patterns.
/// Implements <see cref="ICommand"/> methods.
/// </summary>
public abstract class BaseCommand : ICommand
{
    #region ICommand implementation

    /// <summary>Defines a method that determines whether the command can execute in its current state.</summary>
    /// <param name="parameter">Data used by the command.
    /// If the command does not require data to be passed, this object can be set to null.</param>
    /// <returns>
    /// true if this command can be executed; otherwise, false.
    /// </returns>
    public abstract bool CanExecute(object parameter);

    /// <summary>Defines the method to be called when the command is invoked.</summary>
    /// <param name="parameter">Data used by the command.
    /// If the command does not require data to be passed, this object can be set to null.</param>
    public abstract void Execute(object parameter);

    /// <summary>
    /// Occurs when changes occur that affect whether or not the command should execute.
    /// </summary>
    [SuppressMessage( "Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes" ),
     SuppressMessage( "Microsoft.Design", "CA1030:UseEventsWhereAppropriate" )]
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Raises the <see cref="BaseCommand.CanExecuteChanged"/> event.
    /// </summary>
    public void RaiseCanExecuteChanged()
    {
        // Copying the delegate first keeps a handler removed on another thread from turning the
        // invocation into a null call.
        var localEvent = this.CanExecuteChanged;
        if (localEvent == null) { return; }
        var dispatcher = Executers.DispatcherExecutor;
        // Marshals to the dispatcher only when one is available and the caller is off its thread;
        // otherwise handlers run synchronously on the calling thread.
        if (dispatcher.IsAvailable && !dispatcher.VerifyThread())
        {
            // Fire-and-forget at Input priority, so listeners run later and RaiseCanExecuteChanged
            // returns before they do.
            dispatcher.ExecuteAsync
                (
                    () => localEvent( this, EventArgs.Empty ),
                    DispatcherPriority.Input,
                    CancellationToken.None
                );
        }
        else
        {
            localEvent( this, EventArgs.Empty );
        }
    }

    #endregion
}
