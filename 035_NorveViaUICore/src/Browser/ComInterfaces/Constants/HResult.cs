namespace NorveVia.UI.Core.Browser.ComInterfaces.Constants
{
    /// <summary>
    /// The COM results the browser site returns (winerror.h, urlmon.h).
    /// </summary>
    public enum HResult : uint
    {
        Ok = 0x00000000,
        False = 0x00000001,
        NoInterface = 0x80004002,
        /// <summary>
        /// INET_E_DEFAULT_ACTION: the engine's own security manager decides.
        /// </summary>
        DefaultAction = 0x800C0011,
    }
}
