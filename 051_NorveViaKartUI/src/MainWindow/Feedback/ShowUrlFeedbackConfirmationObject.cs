/*
 * A confirmation model for yes-or-no feedback about a URL. It holds the chosen answer and optional
 * text, and on confirmation sends a URL feedback record through the KSN transport.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using KsnFeedbackType = NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.FeedbackType;

namespace NorveVia.Kart.UI.MainWindow.Feedback;

public sealed class ShowUrlFeedbackConfirmationObject : ConfirmationObject
{
    /// <summary>
    /// These are the numeric ratings sent for a negative and a positive answer.
    /// </summary>
    private const uint No = 2;
    private const uint Yes = 4;

    private readonly IKsnTransport _ksnTransport;
    private FeedbackType _feedbackType;
    private string _feedback = string.Empty;

    public ShowUrlFeedbackConfirmationObject(IKsnTransport ksnTransport)
    {
        // The transport is stored here and used only when the user confirms.
        _ksnTransport = ksnTransport.EnsureArgumentIsNotNull();
    }

    public FeedbackType FeedbackType
    {
        get { return _feedbackType; }
        set { this.SetProperty(ref _feedbackType, value); }
    }

    public string Feedback
    {
        get { return _feedback; }
        set { this.SetProperty(ref _feedback, value); }
    }

    protected override void OnConfirmed()
    {
        var feedbackInfo = new FeedbackInfo
        {
            Type = KsnFeedbackType.UrlFeedback,
            UserDescription = Feedback,
            FeedbackRating = FeedbackType switch
            {
                FeedbackType.Positive => Yes,
                FeedbackType.Negative => No,
                _ => throw new UnexpectedValueException(FeedbackType),
            },
            Url = string.Empty,
            MalfunctionSymptom = string.Empty,
            Referer = string.Empty,
            WindowId = string.Empty,
        };
        _ksnTransport.SendFeedback(feedbackInfo);
    }
}
