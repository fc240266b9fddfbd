using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia
{
    /// <summary>
    /// The texts that views read as static members (FileShredderWindow.xaml): each member is the string of
    /// the key of its name in this class's scope, read from the localization engine when the view asks.
    /// </summary>
    public static class LocalizationBridge
    {
        private const string Scope = nameof(LocalizationBridge);

        public static string Button_Delete => GetString(nameof(Button_Delete));

        public static string FileShredderWindow_DeleteModeValue => GetString(nameof(FileShredderWindow_DeleteModeValue));

        public static string FileShredderWindow_RebootWarning => GetString(nameof(FileShredderWindow_RebootWarning));

        public static string FileShredderWindow_SupportedFileManagersWarning => GetString(nameof(FileShredderWindow_SupportedFileManagersWarning));

        public static string FileShredder_LimitedByLicense => GetString(nameof(FileShredder_LimitedByLicense));

        public static string FileShredder_SelectItemToolTip => GetString(nameof(FileShredder_SelectItemToolTip));

        public static string FileShredder_SelectItemsHeader => GetString(nameof(FileShredder_SelectItemsHeader));

        public static string ManuallyAnalyze_SelectItemsToDelete => GetString(nameof(ManuallyAnalyze_SelectItemsToDelete));

        public static string WindowName_FileShredder => GetString(nameof(WindowName_FileShredder));

        private static string GetString(string key) => LocalizationManager.GetLocalizer<IStringLocalizer>(Scope).GetString(key);
    }
}
