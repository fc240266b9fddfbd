using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    /// <summary>
    /// Extension methods for HipsResource.
    /// </summary>
    public static class HipsResourceExtension
    {
        /// <summary>
        /// Try to parse specified resource name to hips resource enum value.
        /// </summary>
        /// <param name="resourceName">
        /// Name of resource to parse.
        /// </param>
        /// <returns>
        /// Value of resource enum if specified resource name is predefined.
        /// </returns>
        public static HipsResource? TryParse(this string resourceName)
        {
            // Predefined-ness is decided by HipsResourceEx, not by this method.
            var resource = new HipsResourceEx(resourceName);

            // Null means the name is custom, not that parsing failed.
            return resource.IsPredefinedResource
                ? resource.HipsResource
                : null;
        }
    }
}
