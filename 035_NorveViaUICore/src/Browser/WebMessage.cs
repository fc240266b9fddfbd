namespace NorveVia.UI.Core.Browser;

/// <summary>
/// A message that a page posted to the host: the page it came from and the message as JSON.
/// </summary>
public sealed class WebMessage
{
    public string Source { get; set; }

    public string JsonMessage { get; set; }
}
