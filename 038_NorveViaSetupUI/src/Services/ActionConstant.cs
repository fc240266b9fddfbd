namespace NorveVia.Setup.UI.Services
{
    /// <summary>
    /// Action names are compared as these exact strings. Some values differ from their constant
    /// names: YBrowser is "Browser", YServices is "Services", AboutEula is "AboutEULA" and
    /// OpenMyDaldario is "MyKSaveReserveCodeLink", so search by value when tracing a handler.
    /// </summary>
    public static class ActionConstant
    {
        public const string Ok = "OK";
        public const string Close = "Close";
        public const string ClosePopup = "ClosePopup";
        public const string Delete = "Delete";
        public const string Next = "Next";
        public const string Prev = "Prev";
        public const string Back = "Back";
        public const string Skip = "Skip";
        public const string Agree = "Agree";
        public const string NotAgree = "NotAgree";
        public const string Refresh = "Refresh";
        public const string Restart = "Restart";
        public const string RestartLater = "RestartLater";
        public const string LearnMore = "LearnMore";
        public const string Support = "Support";
        public const string AboutIncompatibleSoft = "AboutIncompatibleSoft";
        public const string AboutEula = "AboutEULA";
        public const string AboutPrivacyPolicy = "AboutPrivacyPolicy";
        public const string AboutKSN = "AboutKSN";
        public const string YBrowser = "Browser";
        public const string YServices = "Services";
        public const string RunDiskCleanupTool = "RunDiskCleanupTool";
        public const string AboutDumps = "AboutDumps";
        public const string SendLogs = "SendLogs";
        public const string FindLogs = "FindLogs";
        public const string TfuChanges = "TfuChanges";
        public const string OpenMyDaldario = "MyKSaveReserveCodeLink";
        public const string Show = "Show";
    }
}
