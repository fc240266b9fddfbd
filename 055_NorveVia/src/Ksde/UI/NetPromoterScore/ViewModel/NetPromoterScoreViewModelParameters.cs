using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.NetPromoterScore.ViewModel
{
    /// <summary>
    /// The survey the IPM notification carried and the id of the content that carried it.
    /// </summary>
    public sealed class NetPromoterScoreViewModelParameters
    {
        public NetPromoterScoreViewModelParameters(UserSurveyData userSurveyData, string contentId)
        {
            Guard.ArgumentIsNotNull(userSurveyData, null, nameof(userSurveyData));
            Guard.ArgumentIsNotNullOrEmpty(contentId, null, nameof(contentId));

            UserSurveyData = userSurveyData;
            ContentId = contentId;
        }

        public UserSurveyData UserSurveyData { get; }

        public string ContentId { get; }
    }
}
