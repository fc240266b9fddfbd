using System;

namespace NorveVia.UI.Core.Validation.Url;

[Flags]
public enum NetworkProtocol
{
    /// <summary>
    /// Protocols combine as bits.
    /// </summary>
    Http = 1 << 0,
    Https = 1 << 1,
    Ftp = 1 << 2,
    Ftps = 1 << 3,
    Sftp = 1 << 4,
    Ssh = 1 << 5,
    Telnet = 1 << 6,
    File  = 1 << 7,
    
    /// <summary>
    /// The family values are masks. Test them with a non-zero check of (value &amp; family);
    /// HasFlag would need every protocol in the family.
    /// </summary>
    HttpFamily = Http | Https,
    FtpFamily = Ftp | Ftps | Sftp,

    // Every protocol above (a mask, as the families; the parental-control website list accepts any).
    All = HttpFamily | FtpFamily | Ssh | Telnet | File,
}
