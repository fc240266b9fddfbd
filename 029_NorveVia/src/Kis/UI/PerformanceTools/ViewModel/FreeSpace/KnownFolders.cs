using System;
using System.Runtime.InteropServices;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace
{
  /// <summary>
  /// Paths of the shell's known folders; indexed by <see cref="KnownFolder"/>'s fixed values.
  /// </summary>
  public static class KnownFolders
  {
    private static readonly Guid[] FolderIds =
    {
      new Guid("56784854-C6CB-462B-8169-88E350ACB882"), // Contacts
      new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641"), // Desktop
      new Guid("FDD39AD0-238F-46AF-ADB4-6C85480369C7"), // Documents
      new Guid("374DE290-123F-4565-9164-39C4925E467B"), // Downloads
      new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD"), // Favorites
      new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968"), // Links
      new Guid("4BD8D571-6D19-48D3-BE97-422220080E43"), // Music
      new Guid("33E28130-4E1E-4676-835A-98395C3BC3BB"), // Pictures
      new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA"), // SavedSearches
      new Guid("18989B1D-99B5-455B-841C-AB7C74E4DDFC"), // Videos
    };

    /// <summary>
    /// The folder's path for the current user, or for the default user when asked; an empty
    /// string when the folder cannot be resolved.
    /// </summary>
    public static string GetPath(KnownFolder knownFolder, bool defaultUser)
    {
      var folderId = FolderIds[(int)knownFolder];
      IntPtr path = IntPtr.Zero;
      try
      {
        var hr = SHGetKnownFolderPath(ref folderId, 0, defaultUser ? new IntPtr(-1) : IntPtr.Zero, out path);
        return hr == 0 ? Marshal.PtrToStringUni(path) ?? string.Empty : string.Empty;
      }
      finally
      {
        if (path != IntPtr.Zero)
          Marshal.FreeCoTaskMem(path);
      }
    }

    [DllImport("shell32.dll")]
    private static extern int SHGetKnownFolderPath(ref Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);
  }
}
