/*
 * Implements the page animation query with a fixed answer.
 */
using NorveVia.Platform.NativeInterop.Eka.UiSettings;

namespace NorveVia.UI.Common.PageAnimationFeature
{
    public class PageAnimationAuto : IPageAnimationFeature
    {
        public PageAnimationStates GetPageAnimationState()
        {
            // Returns Ltr on every call and reads no settings or state.
            return PageAnimationStates.Ltr;
        }
    }
}
