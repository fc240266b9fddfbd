namespace NorveVia.UI.Framework.Mvvm;

using System;
using System.Linq.Expressions;
using Guards;

/// <summary>
/// <para>Represents a strongly-typed command that uses specified load evaluation business</para>
/// <para>expression and invoking business logic, allowing command handlers written</para>
/// <para>as lambdas to be separate from what determines when a command can be invoked.</para>
/// </summary>
/// <typeparam name="T">The type of the parameter passed to the delegates.</typeparam>
public sealed class ObservableCommand<T> : ObservableCommand
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ObservableCommand{T}"/> class.
    /// </summary>
    /// <param name="executeAction">The <see cref="Action{T}"/> to invoke when <see cref="BaseCommand.Execute">Execute</see> is called.</param>
    /// <param name="canExecuteExpression">The <see cref="Expression{TDelegate}"/> to invoke when <see cref="BaseCommand.CanExecute">CanExecute</see> is called.</param>
    public ObservableCommand( Action<T> executeAction, Expression<Func<bool>> canExecuteExpression )
		: base
			(
			parameter => Guard.EnsureArgumentIsNotNull( executeAction ).Invoke( 
			#pragma warning disable CS8600
			//We do not worry about null references in such places
			(T)parameter
			#pragma warning restore CS8600
			),
			canExecuteExpression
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
