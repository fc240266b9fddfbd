/*
 * Base for activation wizard pages. It provides a busy flag that notifies bindings and calls the
 * OnBusyChanged hook, plus virtual close and restart flags with defaults that derived pages
 * override.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using System;

namespace NorveVia.Kes.UI.Activation.ViewModel;

public abstract class KesLicenseActivationPageViewModelBase : BaseViewModel
{
    private Boolean _isBusy;
    
    public virtual Boolean CanCloseActivation => true;
    
    public virtual Boolean CanRestartActivation => false;

    public virtual Boolean SuppressPreinstalledCodeActivationOnActivationRestart => false;

    public virtual Boolean ShouldRestartActivationOnLicenseChange => false;
    
    public Boolean IsBusy
    {
        get => _isBusy;
        set
        {
            if (_isBusy != value)
            {
                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
                OnBusyChanged();
            }
        }
    }

    protected virtual void OnBusyChanged()
    {
    }

    /// <summary>
    /// Asserts the page is idle, marks it busy and runs the action. It never clears the flag, even
    /// if the action throws, so a derived page must reset IsBusy.
    /// </summary>
    protected void AssertIsNotBusyAndExecute(Action action)
    {
        Guard.Assert(!_isBusy, $"Can't execute action due {GetType().Name} is already busy");

        IsBusy = true;

        action();
    }
}
