/*
 * Compares file-system paths in two ways: equality ignoring case, and whether one path lies under
 * another. Both checks end by confirming the match through IsSame.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileSystem
{
public static partial class FileSystem
{
   public static bool AreSamePathWithPossibleCaseSensitivity(string path1, string path2)
   {
      unsafe
      {
         // The && short-circuits, so IsSame runs only when the strings already match ignoring
         // case. "C:\A" and "c:\a" reach it, but "C:\A" and "C:\B" do not.
         bool result = string.Equals(path1, path2, StringComparison.OrdinalIgnoreCase) && IsSame(path1, path2);
         
         return result;
      }
   }

   public static bool IsParentDirectory(string parent, string path)
   {
      unsafe
      {
         // A null, empty or whitespace-only path returns false before Normalize runs, but parent
         // is not checked here.
         if (string.IsNullOrWhiteSpace(path))
         {
            return false;
         }
         parent = Normalize(parent);
         path = Normalize(path);
         // The parent must match from index 0 and end at a separator boundary. For example,
         // "c:\dir" matches "c:\dir\x" but not "c:\dirx".
         if (path.IndexOf(parent, StringComparison.OrdinalIgnoreCase) != 0)
         {
            return false;
         }
         if (path.Length > parent.Length && parent.Length > 0
             && parent[parent.Length - 1] != '\\' && parent[parent.Length - 1] != '/'
             && path[parent.Length] != '\\' && path[parent.Length] != '/')
         {
            return false;
         }
         // Only the first parent.Length characters of path are compared, so for "c:\dir\x" the
         // segment "c:\dir" is checked against the parent.
         return IsSame(path.Substring(0, parent.Length), parent);
      }
   }
}
}
