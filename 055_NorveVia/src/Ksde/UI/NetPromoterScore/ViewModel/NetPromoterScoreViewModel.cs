using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.NetPromoterScore.ViewModel
{
    /// <summary>
    /// View model of <see cref="View.NetPromoterScoreWindow"/>: takes the survey parameters the view launcher passes
    /// each time it shows the window.
    /// </summary>
    public sealed class NetPromoterScoreViewModel : INavigationAware<NetPromoterScoreViewModelParameters>
    {
        public UserSurveyData UserSurveyData { get; private set; }

        public string ContentId { get; private set; }

        public void SetParameters(NetPromoterScoreViewModelParameters parameters)
        {
            UserSurveyData = parameters?.UserSurveyData;
            ContentId = parameters?.ContentId;
        }
    }
}
