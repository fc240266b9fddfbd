/*
 * Expands environment variables in a path, reading %ProgramFiles% as %ProgramW6432% on a 64-bit OS
 * so the 64-bit Program Files folder is used.
 */
using System;

namespace NorveVia.Platform.UI.Extensions;

public static class StringExtensions
{
  public static string ExpandEnvironmentVariables(this string filePath)
  {
    var expanded = Environment.ExpandEnvironmentVariables(filePath);
    if (!filePath.Contains("%ProgramFiles%", StringComparison.OrdinalIgnoreCase) || !Environment.Is64BitOperatingSystem)
    {
      return expanded;
    }

    // The replacement ignores case, matching the case-insensitive check above.
    filePath = filePath.Replace("%ProgramFiles%", "%ProgramW6432%", StringComparison.OrdinalIgnoreCase);
    return Environment.ExpandEnvironmentVariables(filePath);
  }
}
