namespace NorveVia.Kis.UI.Ucp.Services;

public enum BrinenoPortalOsFamily
{
    /// <summary>номер используется в сетевых запросах для UCP, не изменять</summary>
    Windows = 1,
    /// <summary>номер используется в сетевых запросах для UCP, не изменять</summary>
    MacOs = 2, 
    /// <summary>номер используется в сетевых запросах для UCP, не изменять</summary>
    Androind = 3,
    /// <summary>номер используется в сетевых запросах для UCP, не изменять</summary>
    iOs = 4
}
