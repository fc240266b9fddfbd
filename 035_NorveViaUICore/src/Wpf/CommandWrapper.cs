/*
 * Temporarily swaps a dependency object's command property for a wrapper that runs a callback
 * before the real command. WrapCommand saves any binding on that property as a clone on the
 * attached OriginalCommand property and then sets the wrapper. RestoreCommand brings a saved
 * binding back. The wrapper forwards CanExecute, Execute and CanExecuteChanged to the command
 * captured at wrap time.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Core.Wpf
{
  public class CommandWrapper : ICommand
  {
    //--------------------------------------------------------------------

    //
    // pub:
    // 
    public static readonly DependencyProperty OriginalCommandProperty = DependencyProperty.RegisterAttached(
      "OriginalCommand",
      typeof(ICommand),
      typeof(CommandWrapper));

    public static ICommand GetOriginalCommand(DependencyObject d) {
      return (ICommand)d.GetValue(OriginalCommandProperty);
    }

    public static void SetOriginalCommand(DependencyObject d, ICommand value) {
      d.SetValue(OriginalCommandProperty, value);
    }

    public static void WrapCommand(
      DependencyObject d,
      DependencyProperty commandProperty,
      Action onExecuting
      ) {

      Guard.ArgumentIsNotNull(d);
      Guard.ArgumentIsNotNull(commandProperty);
      Guard.ArgumentIsNotNull(onExecuting);

      // The value read here is fixed inside the wrapper. Later changes to the bound source reach
      // the attached property, not the wrapper.
      ICommand command = d.GetValue(commandProperty) as ICommand;

      var expr = BindingOperations.GetBindingExpressionBase(d, commandProperty);
      if (expr != null) {
        BindingBase cloned = expr.ParentBindingBase.Clone();

        // The clone is stored before SetValue below replaces the property's local value, so the
        // binding's source and path survive the swap.
        BindingOperations.SetBinding(d, OriginalCommandProperty, cloned);
      }

      CommandWrapper wrapper = new CommandWrapper(command, onExecuting);

      d.SetValue(commandProperty, wrapper);

    }

    public static void RestoreCommand(DependencyObject d, DependencyProperty commandProperty) {

      Guard.ArgumentIsNotNull(d);
      Guard.ArgumentIsNotNull(commandProperty);

      ICommand wrapper = d.GetValue(commandProperty) as ICommand;
      // A property holding anything other than a wrapper, including one that was never wrapped, is
      // left untouched.
      if (!(wrapper is CommandWrapper))
        return;

      var expr = BindingOperations.GetBindingExpressionBase(d, OriginalCommandProperty);
      if (expr != null) {
        // The original command was a binding. Return it back.
        BindingBase cloned = expr.ParentBindingBase.Clone();

        BindingOperations.SetBinding(d, commandProperty, cloned);

      } else {
        // Otherwise reset it.
        d.SetValue(commandProperty, null);
      }
      // Setting a local null here replaces the saved binding on the attached property.
      SetOriginalCommand(d, null);
    }

    //--------------------------------------------------------------------

    #region ICommand members

    public event EventHandler? CanExecuteChanged {
      // Handlers go straight to the inner command. With no inner command they are silently
      // dropped, and CanExecute reports false.
      add {
        if (_command != null) {
          _command.CanExecuteChanged += value;
        }
      }
      remove {
        if (_command != null) {
          _command.CanExecuteChanged -= value;
        }
      }
    }

    public bool CanExecute(object? parameter) => _command?.CanExecute(parameter) ?? false;

    public void Execute(object? parameter) {
      if (_command != null) {
        // The callback runs first, and only when an inner command exists. An exception from the
        // callback stops the command from executing.
        _onExecuting();
        _command.Execute(parameter);
      }
    }

    #endregion ICommand members

    //--------------------------------------------------------------------

    #region Constructors

    private CommandWrapper(ICommand? command, Action onExecuting) {
      Guard.ArgumentIsNotNull(onExecuting);
      _command = command;
      _onExecuting = onExecuting;
    }

    #endregion Constructors

    //--------------------------------------------------------------------

    #region Private data

    private readonly ICommand? _command;
    private readonly Action _onExecuting;

    #endregion Private data

    //--------------------------------------------------------------------
  }
}
