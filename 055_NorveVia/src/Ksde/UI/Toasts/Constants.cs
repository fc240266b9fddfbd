using System;

namespace NorveVia.Ksde.UI.Toasts
{
    /// <summary>
    /// Contains various constants used in Toasts
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Application User Model Id for KSDE UI
        /// </summary>
        public const String MetroShortcutAppId = "NorveVia.Ksde.UI.Toasts";
    }

}
