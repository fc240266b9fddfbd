/*
 * Base for request window view models. It resolves the localized product name once, exposes a
 * cancel command and signals closing through WindowCloseFlag. Cancel runs the subclass's
 * OnCancelImpl, then sets the flag asynchronously on the UI thread. Once the flag is set, further
 * cancels do nothing.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Requests.ViewModel;

public abstract class RequestViewModel : BaseViewModel
{
    private bool _closeWindowFlag;

    public RequestViewModel(
        ILocalizedProductNameProvider localizedProductNameProvider) : base(CoreTraceComponents.AsyncRequests)
    {
        ProductName = localizedProductNameProvider
            .EnsureArgumentIsNotNull(nameof(localizedProductNameProvider))
            .GetProductName();

        CancelCommand = new DelegateCommand(OnCancel);
    }

    public ICommand CancelCommand { get; }

    public string ProductName { get; }

    public bool WindowCloseFlag
    {
        get => _closeWindowFlag;
        protected set => SetProperty(ref _closeWindowFlag, value);
    }

    protected abstract void OnCancelImpl();

    private void OnCancel()
    {
        // After a send has set the flag, a later cancel cannot cancel the already answered request
        // a second time.
        if (_closeWindowFlag)
        {
            return;
        }

        OnCancelImpl();
        // The flag is set after OnCancelImpl has run.
        InUiAsync(() => WindowCloseFlag = true);
    }
}
