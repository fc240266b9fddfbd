// Stand-in for the Zalsalio UI host (absent): the trace component names 052's files trace under.
namespace NorveVia.Zalsalio.UI.Common
{
    public static class ZalsalioTraceComponents
    {
        public const string Settings = nameof(Settings);

        public const string DocumentScanner = nameof(DocumentScanner);
    }
}
