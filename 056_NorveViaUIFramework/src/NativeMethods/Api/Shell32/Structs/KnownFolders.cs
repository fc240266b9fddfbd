using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

/// <summary>
/// KNOWNFOLDERID values of the shell's known folders.
/// </summary>
public static class KnownFolders
{
    public static readonly Guid FOLDERID_ComputerFolder = new Guid("0AC0837C-BBF8-452A-850D-79D08E667CA7");
    public static readonly Guid FOLDERID_Desktop = new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641");
    public static readonly Guid FOLDERID_Libraries = new Guid("1B3EA5DC-B587-4786-B4EF-BD1DC332AEAE");
    public static readonly Guid FOLDERID_NetHood = new Guid("C5ABBF53-E17F-4121-8900-86626FC2C973");
    public static readonly Guid FOLDERID_NetworkFolder = new Guid("D20BEEC4-5CA8-4905-AE3B-BF251EA09B53");
}
