/*
 * An interaction object whose only behaviour is a command that opens the product feedback survey
 * in the default browser, passing its own class name along with the URL. Both services are checked
 * for null when it is constructed.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using System.Windows.Input;

namespace NorveVia.Kart.UI.MainWindow.Feedback;

public sealed class ShowSatisfactionSurveyInteractionObject : InteractionObject
{
    public ShowSatisfactionSurveyInteractionObject(
        ProductUrlProvider productUrlProvider,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser
    )
    {
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

        TakeSurvey = new DelegateCommand(() =>
            openUrlInDefaultBrowser.OpenExternalUrl(
                productUrlProvider.KartFeedbackSurvey(),
                GetType().Name
            )
        );
    }

    public ICommand TakeSurvey { get; }
}
