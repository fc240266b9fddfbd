/*
 * Holds a port range as two unsigned bounds, From and To.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public class ApplicationTrafficPorts
{
    public uint From { get; set; }
    public uint To { get; set; }
}
