using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    /// <summary>
    /// Extension methods for the Application Resource Wrapper to logic which otherwise would end up as ifs in the ViewMode class.
    /// </summary>
    public static class ApplicationResourceWrapperExtensions
    {
        public static bool IsNotHiddenApplicationGroup(this ApplicationResourceWrapper applicationResourceWrapper)
        {
            Guard.ArgumentIsNotNull(applicationResourceWrapper, nameof(applicationResourceWrapper));
            // Applications and user-created groups are always shown.
            if (applicationResourceWrapper.IsApplication || applicationResourceWrapper.IsGroupByUser)
                return true;

            // Non-root groups that the user did not create are hidden.
            if (!applicationResourceWrapper.IsRootGroup)
                return false;

            // Root groups are returned by HIPS API("lazy loading" is applied for tree).
            // At the same time we want to show sorted groups in the tree, otherwise they are showed in chaotic way.
            // To solve this issue the next filter is applied to achieve such point: expected root groups are shown only
            return string.CompareOrdinal(applicationResourceWrapper.Name, "KLAppTrusted") == 0 ||
                   string.CompareOrdinal(applicationResourceWrapper.Name, "KLAppRestrictedLow") == 0 ||
                   string.CompareOrdinal(applicationResourceWrapper.Name, "KLAppRestrictedHi") == 0 ||
                   string.CompareOrdinal(applicationResourceWrapper.Name, "KLAppUntrusted") == 0;
        }
    }
}
