namespace NorveVia.UI.Framework.Mvvm;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Guards;

/// <summary>
/// Command whose can-execute state is an expression over properties of objects that notify
/// changes: when one of those properties changes, <see cref="BaseCommand.CanExecuteChanged"/> is
/// raised. The typed form is <see cref="ObservableCommand{T}"/>.
/// </summary>
public class ObservableCommand : BaseCommand
{
    private readonly Action<object> _executeAction;
    private readonly Func<bool> _canExecute;

    public ObservableCommand(Action executeAction, Expression<Func<bool>> canExecuteExpression)
        : this(Guard.EnsureArgumentIsNotNull(executeAction) is { } execute ? parameter => execute() : null, canExecuteExpression)
    {
    }

    protected ObservableCommand(Action<object> executeAction, Expression<Func<bool>> canExecuteExpression)
    {
        _executeAction = Guard.EnsureArgumentIsNotNull(executeAction);
        _canExecute = Guard.EnsureArgumentIsNotNull(canExecuteExpression).Compile();
        Observe(canExecuteExpression.Body);
    }

    public override bool CanExecute(object parameter) => _canExecute();

    /// <summary>
    /// Runs the action only when the command can execute.
    /// </summary>
    public override void Execute(object parameter)
    {
        if (CanExecute(parameter))
        {
            _executeAction(parameter);
        }
    }

    /// <summary>
    /// Subscribes to the objects whose properties the expression reads. An object is read once, now:
    /// a property read from an object that is later replaced is no longer observed.
    /// </summary>
    private void Observe(Expression expression)
    {
        var visitor = new PropertyReadCollector();
        visitor.Visit(expression);
        foreach (var (owner, propertyName) in visitor.Reads)
        {
            object source;
            try
            {
                source = Expression.Lambda<Func<object>>(Expression.Convert(owner, typeof(object))).Compile()();
            }
            catch (Exception)
            {
                continue;
            }

            if (source is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += (sender, args) =>
                {
                    if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == propertyName)
                    {
                        RaiseCanExecuteChanged();
                    }
                };
            }
        }
    }

    private sealed class PropertyReadCollector : ExpressionVisitor
    {
        public List<(Expression Owner, string PropertyName)> Reads { get; } = new List<(Expression, string)>();

        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression != null && node.Member is System.Reflection.PropertyInfo)
            {
                Reads.Add((node.Expression, node.Member.Name));
            }

            return base.VisitMember(node);
        }
    }
}
