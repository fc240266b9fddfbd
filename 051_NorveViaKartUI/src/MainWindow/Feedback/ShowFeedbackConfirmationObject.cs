/*
 * A confirmation dialog model that collects a star rating, optional reason checkboxes and free
 * text, and sends them as a statistics feedback record through the KSN transport when confirmed.
 * Three stars or more count as positive and use the positive reasons; two or fewer use the
 * negative ones. When the rating crosses that boundary, the reasons that no longer apply are
 * cleared. Confirm is enabled once there is a rating or non-blank text, and changes to either
 * re-query it. A separate command opens the feedback survey in the default browser.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using System.Collections.Generic;
using System.Windows.Input;
using KsnFeedbackType = NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.FeedbackType;

namespace NorveVia.Kart.UI.MainWindow.Feedback;

public sealed class ShowFeedbackConfirmationObject : ConfirmationObject
{
    /// <summary>
    /// Used both as the change-notification scope for Feedback and as the resource scope for
    /// looking up the reason labels.
    /// </summary>
    private const string FeedbackScope = "Feedback";

    private readonly IKsnTransport _ksnTransport;
    /// <summary>
    /// None stands for no rating yet; CanConfirm treats it that way.
    /// </summary>
    private FeedbackRating _rating = FeedbackRating.None;
    private string _feedback = string.Empty;

    public ShowFeedbackConfirmationObject(
        IKsnTransport ksnTransport,
        ProductUrlProvider productUrlProvider,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser
    )
    {
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

        _ksnTransport = ksnTransport.EnsureArgumentIsNotNull();
        // A null command parameter becomes the enum's default value.
        SetRating = new DelegateCommand<FeedbackRating?>(rating =>
            Rating = rating.GetValueOrDefault()
        );
        // The class name is passed to the browser service along with the survey URL.
        TakeSurvey = new DelegateCommand(() =>
            openUrlInDefaultBrowser.OpenExternalUrl(
                productUrlProvider.KartFeedbackSurvey(),
                GetType().Name
            )
        );
    }

    public ICommand SetRating { get; }
    public ICommand TakeSurvey { get; }

    public FeedbackRating Rating
    {
        get { return _rating; }
        set
        {
            // Moving from the low side to the high side clears the negative reasons. For example,
            // TwoStars to FourStars unticks PoorQuality, LowPerformance and LowProtection.
            if (_rating <= FeedbackRating.TwoStars && value >= FeedbackRating.ThreeStars)
            {
                PoorQualityReason = LowPerformanceReason = LowProtectionReason = false;
                RaisePropertyChanged(nameof(PoorQualityReason));
                RaisePropertyChanged(nameof(LowPerformanceReason));
                RaisePropertyChanged(nameof(LowProtectionReason));
            }

            // The reverse move, for example FourStars to OneStar, clears the positive reasons.
            if (_rating >= FeedbackRating.ThreeStars && value <= FeedbackRating.TwoStars)
            {
                HighProtectionReason = UsabilityReason = FreewareReason = false;
                RaisePropertyChanged(nameof(HighProtectionReason));
                RaisePropertyChanged(nameof(UsabilityReason));
                RaisePropertyChanged(nameof(FreewareReason));
            }

            // The reasons are cleared first; the callback then refreshes IsPositiveRating and the
            // Confirm button state.
            this.SetProperty(ref _rating, value, () =>
            {
                RaisePropertyChanged(nameof(IsPositiveRating));
                ConfirmCommand.RaiseCanExecuteChanged();
            });
        }
    }

    /// <summary>
    /// The reason flags raise no notifications of their own; only the Rating setter announces them,
    /// and only when it clears them.
    /// </summary>
    public bool PoorQualityReason { get; set; }

    public bool LowPerformanceReason { get; set; }

    public bool LowProtectionReason { get; set; }

    public bool HighProtectionReason { get; set; }

    public bool UsabilityReason { get; set; }

    public bool FreewareReason { get; set; }

    public string Feedback
    {
        get { return _feedback; }
        set
            => this.SetProperty(
                ref _feedback,
                value,
                () => ConfirmCommand.RaiseCanExecuteChanged(),
                FeedbackScope
            );
    }

    public bool IsPositiveRating => Rating >= FeedbackRating.ThreeStars;

    /// <summary>
    /// For example, no rating with the text "slow" enables Confirm, but no rating with
    /// whitespace-only text does not.
    /// </summary>
    protected override bool CanConfirm()
        => Rating != FeedbackRating.None || Feedback.IsNotNullOrWhiteSpace();

    protected override void OnConfirmed()
    {
        // The rating goes out as its underlying numeric enum value, and the unused fields are sent
        // as empty strings.
        var feedbackInfo = new FeedbackInfo
        {
            MalfunctionSymptom = GetMalfunctionSymptom(),
            Type = KsnFeedbackType.Stat,
            UserDescription = Feedback,
            FeedbackRating = (uint)Rating,
            Url = string.Empty,
            Referer = string.Empty,
            WindowId = string.Empty,
        };
        _ksnTransport.SendFeedback(feedbackInfo);
    }

    /// <summary>
    /// Joins the localized labels of the ticked reasons with ", " in a fixed order, positive
    /// reasons first; with Usability and LowPerformance ticked, the result is those two labels in
    /// that order. No ticks give "".
    /// </summary>
    private string GetMalfunctionSymptom()
    {
        var reasons = new List<string>();
        if (HighProtectionReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_HighProtection",
                    FeedbackScope
                )
            );
        }

        if (UsabilityReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_Usability",
                    FeedbackScope
                )
            );
        }

        if (FreewareReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_Freeware",
                    FeedbackScope
                )
            );
        }

        if (PoorQualityReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_PoorQuality",
                    FeedbackScope
                )
            );
        }

        if (LowPerformanceReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_LowPerformance",
                    FeedbackScope
                )
            );
        }

        if (LowProtectionReason)
        {
            reasons.Add(
                LocalizedResourcesProvider.GetResourceString(
                    "FeedbackRatingReason_LowProtection",
                    FeedbackScope
                )
            );
        }

        return string.Join(", ", reasons);
    }
}
