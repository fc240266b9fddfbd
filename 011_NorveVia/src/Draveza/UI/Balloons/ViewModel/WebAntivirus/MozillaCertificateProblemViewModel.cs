/*
 * Backs the browser SSL-problem balloon. The problem type and browser name are copied from the
 * payload once and traced. MoreInfoCommand opens a learn-more link in the default browser for a
 * Browser problem and otherwise shows tips and recommendations. Its second argument is true only
 * for a Browser problem.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;
using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kis.UI.Balloons.ViewModel.WebAntivirus;

using IBrowserSslProblemBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.BrowserSslProblemBalloon;

public sealed class MozillaCertificateProblemViewModel : BalloonNotificationViewModel<IBrowserSslProblemBalloon>
{
    /// <summary>
    /// Static, so one tracer under the component name "Balloon" is shared by every instance.
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Balloon");

    public MozillaCertificateProblemViewModel(IBalloonNotification balloonNotification,
        ViewNavigator viewLauncher, ProductUrlProvider urlProvider) : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(viewLauncher);

        BrowserSslProblemType = Data.ProblemInfo.ProblemType;
        ProgramName = Data.ProblemInfo.BrowserName;

        Trace.TraceInformation($"{this.BrowserSslProblemType} in {this.ProgramName}");

        // BrowserSslProblemType is fixed at construction, so both lambdas see the same type for
        // the life of this view model.
        MoreInfoCommand = new NavigateCommand(() =>
            {
                if (BrowserSslProblemType == BrowserSslProblemType.Browser)
                {
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.MozillaCertificatesLearnMoreLink());
                }
                else
                {
                    viewLauncher.ShowTipsAndRecommendations();
                }
            },
            () => BrowserSslProblemType == BrowserSslProblemType.Browser);
    }

    public ICommand MoreInfoCommand { get; }

    public BrowserSslProblemType BrowserSslProblemType { get; }

    public string ProgramName { get; }
}
