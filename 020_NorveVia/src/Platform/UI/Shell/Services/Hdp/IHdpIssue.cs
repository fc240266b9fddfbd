namespace NorveVia.Platform.UI.Shell.Services.Hdp;

/// <summary>
/// An issue found by home device protection (open ports, weak network settings), shown as the main
/// issue of a device.
/// </summary>
public interface IHdpIssue
{
}
