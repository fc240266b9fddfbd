/*
 * Shows one agreement from the active OEM Welcome session and records the user's accept or decline
 * on that session. The constructor finds the active session and asks it for the next agreement
 * type. It then loads that agreement's text and decides whether declining is allowed. After each
 * answer the session is asked again: if no agreement type remains, CloseWindowFlag tells the view
 * to close; otherwise the wizard shows the GDPR agreement page.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.OemWelcome.Service;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.OemWelcome.ViewModel;

/// <summary>
/// OEM Welcome agreement page view model.
/// </summary>
public sealed class OemWelcomeAgreementPageViewModel : OemWelcomePageViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OemWelcomeAgreementPageViewModel"/> class.
    /// </summary>
    /// <param name="sessionService">Session service.</param>
    /// <param name="agreementsManager">Agreements manager.</param>
    /// <param name="wizardController">Wizard controller.</param>
    public OemWelcomeAgreementPageViewModel(
        OemWelcomeSessionService sessionService,
        AgreementsManager agreementsManager,
        IOemWelcomeWizardController wizardController)
        : base(wizardController)
    {
        Guard.ArgumentIsNotNull(sessionService);
        Guard.ArgumentIsNotNull(agreementsManager);

        // Order matters here: the agreement type comes from the session, and the text and the
        // decline rule both come from that type.
        _activeSession = GetActiveSession(sessionService);
        AgreementType = GetAgreementType(_activeSession);
        AgreementText = agreementsManager.LoadAgreement(AgreementType);
        AcceptCommand = new DelegateCommand(AcceptAgreement);
        CanBeDeclined = agreementsManager.CanBeDeclined(AgreementType);
        // The decline predicate reads CanBeDeclined, which is fixed at construction, so for an
        // agreement that cannot be declined the command stays disabled for this page's lifetime.
        DeclineCommand = new DelegateCommand(DeclineAgreement, () => CanBeDeclined);
    }

    /// <summary>
    /// Accept command.
    /// </summary>
    public ICommand AcceptCommand { get; }

    /// <summary>
    /// Can be declined.
    /// </summary>
    public bool CanBeDeclined { get; }

    /// <summary>
    /// Decline command.
    /// </summary>
    public ICommand DeclineCommand { get; }

    /// <summary>
    /// Agreement text.
    /// </summary>
    public string AgreementText { get; }

    /// <summary>
    /// Flag that shows that window should be closed.
    /// </summary>
    public bool CloseWindowFlag { get; private set; }

    /// <summary>
    /// Agreement type.
    /// </summary>
    public AgreementType AgreementType { get; }

    /// <summary>
    /// Stops construction through assertions unless a session exists and is still open, so the rest
    /// of the view model can rely on a usable session.
    /// </summary>
    private static OemWelcomeSession GetActiveSession(OemWelcomeSessionService sessionService)
    {
        var activeSessionOptional = sessionService.GetActiveSession();
        Guard.Assert(activeSessionOptional.HasValue, "Active OEM Welcome session is absent.");

        var activeSession = activeSessionOptional.Value;
        Guard.Assert(!activeSession.IsClosed, "No active OEM Welcome session is available.");

        return activeSession;
    }

    /// <summary>
    /// The constructor depends on at least one agreement still being pending; if none is, the
    /// assertion fires.
    /// </summary>
    private static AgreementType GetAgreementType(OemWelcomeSession activeSession)
    {
        var agreement = activeSession.TryGetNextAgreementType();
        Guard.Assert(agreement.HasValue, "KSN and Marketing agreements are accepted, but somehow we still got here.");

        return agreement.Value;
    }

    private void AcceptAgreement() => SetAgreementAcceptance(true);

    private void DeclineAgreement() => SetAgreementAcceptance(false);

    /// <summary>
    /// Accept and decline share this path. The answer is stored before the next query, so that
    /// query already sees the answer just given.
    /// </summary>
    private void SetAgreementAcceptance(bool isAccepted)
    {
        _activeSession.SetAgreementAcceptance(AgreementType, isAccepted);
        var nextAgreement = _activeSession.TryGetNextAgreementType();
        if (nextAgreement.HasValue == false)
        {
            CloseWindow();
            return;
        }

        WizardController.ShowPage(OemWelcomePageType.GdprAgreementPage);
    }

    /// <summary>
    /// The change notification lets a bound view react to the flag. Nothing here resets it, so once
    /// set it stays true.
    /// </summary>
    private void CloseWindow()
    {
        CloseWindowFlag = true;
        RaisePropertyChanged(nameof(CloseWindowFlag));
    }

    private readonly OemWelcomeSession _activeSession;
}
