namespace NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The answer the browser-plugins installation alert writes into
/// PrBrowserPluginsInstallationAskAction.ResultAction (as a uint): install the extension, ignore the
/// offer, or no action (the user went to the browser protection card instead). Written from that
/// alert's view model; the code pins no values, so they are inferred (declaration order).
/// </summary>
public enum ResultAction : uint
{
    NoActions,
    Install,
    Ignore,
}
