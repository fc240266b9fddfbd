/*
 * Holds one What's New confirmation for a host and signals when it should appear. Setting
 * ShouldAutoShowWhatsNew to true raises Show if anyone subscribes. GetOrCreateWhatsNew reuses an
 * undecided confirmation or builds a new one from the saved view model. CloseWhatsNew handles and
 * drops that confirmation, clears the auto-show flag and raises ClosedByUser.
 * NavigateWithGoingBackPossible arms a one-shot hook on region navigation that keeps back
 * navigation forced on the main window controller until the user returns to the view they left.
 */
using System;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.ViewModels.ViewNavigation;
using NorveVia.Ksde.UI.WhatsNew.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.WhatsNew.Service;

public sealed class WhatsNewNavigationController
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.WhatsNew);

    private WhatsNewConfirmation? _currentWhatsNewRequest;
    /// <summary>
    /// The view model outlives a decided request, so the next request is built from it. Only
    /// CloseWhatsNew clears both fields.
    /// </summary>
    private WhatsNewViewModel? _whatsNewViewModel;
    private bool _shouldAutoShowWhatsNew;
    private bool _isRoot;

    private readonly ConfirmationRequestFactory _confirmationRequestFactory;
    private readonly NavigationControllers _navigationControllers;
    private readonly Regions _regions;

    /// <summary>
    /// It starts with an empty delegate, so CloseWhatsNew can invoke it even when nobody
    /// subscribed.
    /// </summary>
    internal event Action ClosedByUser = () => { };

    public WhatsNewNavigationSource LastNavigationSource { get; set; } = WhatsNewNavigationSource.ProductStart;

    public WhatsNewNavigationController(
        ConfirmationRequestFactory confirmationRequestFactory,
        NavigationControllers navigationControllers,
        Regions regions)
    {
        Guard.ArgumentIsNotNull(confirmationRequestFactory);
        Guard.ArgumentIsNotNull(navigationControllers);
        Guard.ArgumentIsNotNull(regions);

        _confirmationRequestFactory = confirmationRequestFactory;
        _navigationControllers = navigationControllers;
        _regions = regions;
    }

    /// <summary>
    /// Show stays null while unsubscribed, and IsNotifyEventBeingListened relies on that to tell
    /// whether any listener exists.
    /// </summary>
    internal event Action? Show;

    public bool IsRoot
    {
        get => _isRoot;
        set
        {
            Tracer.TraceInformation($"Setting IsRoot to {value}");
            _isRoot = value;
        }
    }

    public bool ShouldAutoShowWhatsNew
    {
        get => _shouldAutoShowWhatsNew;
        set
        {
            Tracer.TraceInformation($"Setting ShouldAutoShowWhatsNew to {value}");
            _shouldAutoShowWhatsNew = value;

            // Only true notifies. With no listener, TryNotifyToShow returns false and the flag
            // simply stays set.
            if (value)
            {
                TryNotifyToShow();
            }
        }
    }

    public WhatsNewConfirmation GetOrCreateWhatsNew()
    {
        // A missing or already decided request is replaced. An undecided one is returned
        // unchanged, so repeated raises show the same confirmation.
        if (_currentWhatsNewRequest == null || _currentWhatsNewRequest.IsDecided)
        {
            Tracer.TraceInformation($"Create WhatsNew request, presaved data={_whatsNewViewModel}");
            _currentWhatsNewRequest = _confirmationRequestFactory.CreateWhatsNewRequest(this, _whatsNewViewModel);
            _whatsNewViewModel = _currentWhatsNewRequest.ViewModel;
            return _currentWhatsNewRequest;
        }

        Tracer.TraceInformation("Get fully presaved WhatsNew request");
        return _currentWhatsNewRequest;
    }

    public void ShowWhatsNewRequest(InteractionRequest<WhatsNewConfirmation> interactionRequest)
    {
        var confirmation = GetOrCreateWhatsNew();
        interactionRequest.Raise(confirmation);
    }

    public bool IsNotifyEventBeingListened() => Show != null;

    public bool TryNotifyToShow()
    {
        if (!IsNotifyEventBeingListened())
        {
            Tracer.TraceWarning("There is no clients for show event, skip notifying");
            return false;
        }

        Tracer.TraceInformation("Raise Show event");
        Show!();

        return true;
    }

    public void NavigateWithGoingBackPossible(Action navigateAction)
    {
        Tracer.TraceInformation("Navigate with back navigation preparation");

        // The handler is subscribed before the action runs, so it catches the navigation the
        // action starts. It then removes itself on its first call.
        _regions.Navigating += OnStaticViewNavigation;
        ShouldAutoShowWhatsNew = true;

        navigateAction();
    }

    public void CloseWhatsNew()
    {
        Tracer.TraceInformation("Set WhatsNew request shown and close");
        // The flag is cleared first, and false never triggers Show, so closing raises no Show.
        ShouldAutoShowWhatsNew = false;

        _currentWhatsNewRequest?.Handle();
        _currentWhatsNewRequest = null;
        _whatsNewViewModel = null;

        ClosedByUser();
    }

    /// <summary>
    /// Records the view being left, then keeps ForceBackNavigationAllowance on until a navigation
    /// targets that view. For example, after leaving view A, navigations to other views keep the
    /// flag true. The first navigation whose target is A resets it and unhooks.
    /// </summary>
    private void OnStaticViewNavigation(object? sender, NavigateEventArgs e)
    {
        _regions.Navigating -= OnStaticViewNavigation;

        string viewName = e.ActiveViewName;
        Tracer.TraceInformation($"View navigation from {viewName} started, prepare back navigation handling");

        var controller = GetMainWindowNavigationController();
        controller.ForceBackNavigationAllowance = true;

        void OnNavigationBack(object? sender, NavigateEventArgs e)
        {
            if (e.TargetViewName == viewName)
            {
                Tracer.TraceInformation($"Navigation back to {viewName} handled");

                _regions.Navigating -= OnNavigationBack;
                controller.ForceBackNavigationAllowance = false;
            }
        }

        _regions.Navigating += OnNavigationBack;
    }

    private NavigationController GetMainWindowNavigationController()
    {
        var navigationController = _navigationControllers.GetController("MainWindow");
        Guard.Assert(navigationController.HasValue, "Cant find navigation controller for MainWindow region");

        return navigationController.Value;
    }
}
