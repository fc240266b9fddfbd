// Moved unchanged out of BrowserPluginsInfoProvider.cs, which stays left out (it needs BrowserPluginInfo),
// for BrowserSslProblemInfo.ProblemType and its readers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum BrowserSslProblemType : uint
{
ReconfigurationFailed = 0,
StartedBeforeInterceptor = 1,
// Read by the Kis balloon window with no value given: the next free value.
BrowserCertificateChanged = 2,
// Read by the Kis Mozilla certificate balloon (the problem lies in the browser's own store): the next free value.
Browser = 3,
}
}
