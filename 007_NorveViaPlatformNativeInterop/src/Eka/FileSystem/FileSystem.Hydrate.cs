using System;
using System.IO;

namespace NorveVia.Platform.NativeInterop.Eka.FileSystem
{
public static partial class FileSystem
{
   /// <summary>
   /// Brings the content of a file that a cloud sync client keeps as a placeholder onto the disk:
   /// reading the file makes the system fetch it. A file that can't be read is left as it is; the
   /// query that follows reports on it.
   /// </summary>
   public static void HydrateFile(string path)
   {
      try
      {
         using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
         stream.ReadByte();
      }
      catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
      {
      }
   }
}
}
