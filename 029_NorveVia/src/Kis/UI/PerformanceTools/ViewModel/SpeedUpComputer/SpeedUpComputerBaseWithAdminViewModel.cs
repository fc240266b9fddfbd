/*
 * View model base for speed-up screens whose behaviour depends on whether the user is a local
 * administrator. The constructor reads the admin flag once and builds two help commands that open
 * topics from the ids passed in. It also builds a confirm command that moves the problem
 * repository to its full-access speed-up repositories. Subclasses decide through
 * IsAdminConfirmationRequired when the confirmation prompt applies.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services.PerformanceTools;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;

public abstract class SpeedUpComputerBaseWithAdminViewModel : CommonViewModelBase
{
    protected readonly IProblemRepositoryService problemRepository;

    /// <summary>
    /// Set once in the constructor from the identity provider, so it keeps that value for the life
    /// of this view model.
    /// </summary>
    public bool IsCurrentUserAdmin { get; }

    public ICommand NonAdminMoreInfoCommand { get; }

    public ICommand AdminConfirmationRequiredMoreInfoCommand { get; }

    public ICommand AdminConfirmationRequiredConfirmCommand { get; }

    public abstract bool IsAdminConfirmationRequired { get; }

    protected SpeedUpComputerBaseWithAdminViewModel(IIdentityProvider identityProvider, IProblemRepositoryService problemRepositoryService, string nonAdminMoreInfoTopicId, string adminConfirmationRequiredTopicId)
    {
        // The topic id is captured and resolved through HelpInfo each time the command runs, not
        // at construction.
        NonAdminMoreInfoCommand = new NavigateExternalCommand(delegate
        {
            HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(nonAdminMoreInfoTopicId));
        });
        base.Tracer.TraceInformation("begin calling IsCurrentUserLocalAdministrator");
        IsCurrentUserAdmin = identityProvider.IsCurrentUserLocalAdministrator;
        base.Tracer.TraceInformation($"end calling IsCurrentUserLocalAdministrator. IsCurrentUserAdmin={IsCurrentUserAdmin}");
        problemRepository = Guard.EnsureIsNotNull(problemRepositoryService, null, "problemRepositoryService");
        AdminConfirmationRequiredMoreInfoCommand = new NavigateExternalCommand(delegate
        {
            HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(adminConfirmationRequiredTopicId));
        });
        AdminConfirmationRequiredConfirmCommand = new DelegateCommand(OnAdminConfirmationRequestConfirm);
    }

    /// <summary>
    /// Runs from AdminConfirmationRequiredConfirmCommand and hands the switch entirely to the
    /// repository service.
    /// </summary>
    private void OnAdminConfirmationRequestConfirm()
    {
        problemRepository.SwitchToFullAccessSpeedUpPcRepositories();
    }
}
