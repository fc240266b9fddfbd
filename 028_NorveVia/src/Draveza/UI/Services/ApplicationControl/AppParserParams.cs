namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Options of the firewall list parsers; Default (zero) parses the plain list format.
/// </summary>
public enum AppParserParams
{
    Default = 0,
}
