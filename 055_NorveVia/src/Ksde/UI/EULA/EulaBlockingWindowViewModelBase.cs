/*
 * A base view model for a blocking agreement window. The parameters it receives supply a callback,
 * and the window's closing event, bound to OnWindowClosingCommand, schedules that callback through
 * InUiAsync.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.EULA;

public abstract class EulaBlockingWindowViewModelBase : NavigatableViewModel<EulaViewModelParameters>
{
    protected EulaBlockingWindowViewModelBase() : base(TraceComponents.Agreements)
    {
        OnWindowClosingCommand = new DelegateCommand<CancelEventArgs>(OnWindowClosing);
    }

    public ICommand OnWindowClosingCommand { get; }

    protected Action? OnWindowClosedAction { get; private set; }

    public override void SetParameters(EulaViewModelParameters parameter)
    {
        // Calling this again replaces the callback. Until it is called, closing invokes nothing
        // because of the null check.
        OnWindowClosedAction = parameter.OnWizardClosed;
    }

    protected virtual void OnWindowClosing(CancelEventArgs args)
    {
        // The base never sets args.Cancel, so it does not stop the close. Overrides can.
        InUiAsync(() =>
        {
            OnWindowClosedAction?.Invoke();
        });
    }
}
