/*
 * Declares one query for the page animation state the UI uses.
 */
using NorveVia.Platform.NativeInterop.Eka.UiSettings;

namespace NorveVia.UI.Common.PageAnimationFeature
{
    public interface IPageAnimationFeature
    {
        PageAnimationStates GetPageAnimationState();
    }
}
