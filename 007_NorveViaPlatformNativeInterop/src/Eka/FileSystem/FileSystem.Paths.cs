using System;
using System.IO;

namespace NorveVia.Platform.NativeInterop.Eka.FileSystem
{
public static partial class FileSystem
{
   private const string LongPathPrefix = @"\\?\";
   private const string LongUncPrefix = @"\\?\UNC\";

   /// <summary>
   /// The full form of a path for comparing: separators as backslashes, the long-path prefix
   /// dropped, "." and ".." resolved, no trailing separator (a drive root keeps its own). The
   /// letter case is kept.
   /// </summary>
   public static string Normalize(string path)
   {
      if (string.IsNullOrWhiteSpace(path))
      {
         return string.Empty;
      }

      string result = path.Trim().Replace('/', '\\');
      if (result.StartsWith(LongUncPrefix, StringComparison.OrdinalIgnoreCase))
      {
         result = @"\\" + result.Substring(LongUncPrefix.Length);
      }
      else if (result.StartsWith(LongPathPrefix, StringComparison.Ordinal))
      {
         result = result.Substring(LongPathPrefix.Length);
      }

      try
      {
         result = Path.GetFullPath(result);
      }
      catch (Exception e) when (e is ArgumentException or NotSupportedException or PathTooLongException)
      {
         // A path the system can't expand is compared as it was written.
      }

      string root = Path.GetPathRoot(result) ?? string.Empty;
      return result.Length > root.Length ? result.TrimEnd('\\', '/') : result;
   }

   /// <summary>
   /// Whether two paths name the same file system entry: their normalized forms are equal, in
   /// any letter case where the file system ignores case (Windows), exactly elsewhere.
   /// </summary>
   public static bool IsSame(string path1, string path2)
   {
      if (string.IsNullOrWhiteSpace(path1) || string.IsNullOrWhiteSpace(path2))
      {
         return false;
      }

      StringComparison comparison = OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
      return string.Equals(Normalize(path1), Normalize(path2), comparison);
   }
}
}
