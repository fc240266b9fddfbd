namespace NorveVia.UI.Framework.Mvvm;

using System;

/// <summary>
/// <para>Represents a strongly-typed command that uses specified delegates for load</para>
/// <para>evaluation business logic and invoking logic, allowing command handlers written</para>
/// <para>as lambdas to be separate from what determines when a command can be invoked.</para>
/// </summary>
/// <typeparam name="T">The type of the parameter passed to the delegates.</typeparam>
public class DelegateCommand<T> : DelegateCommand
{
    /// <summary>
    /// <para>Initializes a new instance of the <see cref="DelegateCommand&lt;T&gt;"/> class.</para> 
    /// <para>The <see cref="DelegateCommand&lt;T&gt;.CanExecute(T)"/> method always return <see langword="true"/>.</para>
    /// </summary>
    /// <param name="executeMethod">The <see cref="Action"/> to invoke when <see cref="BaseCommand.Execute"/> is called.</param>
    public DelegateCommand( Action<T> executeMethod )
        : this( executeMethod, (o) => true )
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DelegateCommand&lt;T&gt;"/> class.
    /// </summary>
    /// <param name="executeMethod">The <see cref="Action"/> to invoke when <see cref="BaseCommand.Execute"/> is called.</param>
    /// <param name="canExecuteMethod">The <see cref="Func{T,TResult}"/> to invoke when <see cref="BaseCommand.CanExecute"/> is called.</param> 
    public DelegateCommand( Action<T> executeMethod, Func<T, bool> canExecuteMethod )
        : base
			(
            (o) => executeMethod( (T)o ),
            (o) => canExecuteMethod( o == null ? default! : (T)o )
            )
    {
    }

    #region Final prototypes

    /// <inheritdoc cref="BaseCommand.CanExecute" />
    public bool CanExecute(T parameter) => CanExecute((object)parameter);

    /// <inheritdoc cref="BaseCommand.Execute" />
    public void Execute(T parameter) => Execute((object)parameter);

    #endregion
}
