namespace NorveVia.UI.Framework.Mvvm;

using System;
using NorveVia.UI.Framework.Threading.Executing;

/// <summary>
/// Command whose execute and can-execute logic are delegates. The typed form is
/// <see cref="DelegateCommand{T}"/>.
/// </summary>
public class DelegateCommand : BaseCommand
{
    private readonly Action<object> _executeMethod;
    private readonly Func<object, bool> _canExecuteMethod;

    /// <summary>
    /// With no can-execute delegate the command can always execute.
    /// </summary>
    public DelegateCommand(Action executeMethod)
        : this(executeMethod, () => true)
    {
    }

    public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        : this(IgnoreParameter(executeMethod), IgnoreParameter(canExecuteMethod))
    {
    }

    protected DelegateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod)
    {
        _executeMethod = Guards.Guard.EnsureArgumentIsNotNull(executeMethod);
        _canExecuteMethod = Guards.Guard.EnsureArgumentIsNotNull(canExecuteMethod);
    }

    public override bool CanExecute(object parameter) => _canExecuteMethod(parameter);

    /// <summary>
    /// <see cref="CanExecute(object)"/> without parameter.
    /// </summary>
    public bool CanExecute() => CanExecute(null);

    /// <summary>
    /// <see cref="Execute(object)"/> without parameter.
    /// </summary>
    public void Execute() => Execute(null);

    /// <summary>
    /// Runs the execute delegate only when the command can execute.
    /// </summary>
    public override void Execute(object parameter)
    {
        if (CanExecute(parameter))
        {
            _executeMethod(parameter);
        }
    }

    /// <summary>
    /// Raises <paramref name="handler"/> on the UI thread, at once when the caller is already on it.
    /// </summary>
    protected void RaiseEventInUiThread(EventHandler handler)
    {
        if (handler == null)
        {
            return;
        }

        Executers.InUiSyncOrAsync(() => handler(this, EventArgs.Empty));
    }

    private static Action<object> IgnoreParameter(Action method)
    {
        Guards.Guard.ArgumentIsNotNull(method);
        return parameter => method();
    }

    private static Func<object, bool> IgnoreParameter(Func<bool> method)
    {
        Guards.Guard.ArgumentIsNotNull(method);
        return parameter => method();
    }

    /// <summary>
    /// Casts a command parameter to the typed form's type; null gives the type's default.
    /// </summary>
    protected static T ConvertParameter<T>(object parameter) => parameter == null ? default : (T)parameter;
}
