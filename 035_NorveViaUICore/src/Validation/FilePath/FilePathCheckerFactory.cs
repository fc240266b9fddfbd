/*
 * Validates a file path in a fixed order: blank check, environment-variable expansion with a
 * length check, optional wildcard substitution, optional split into outer and archive-internal
 * parts, a format check on each part, and an optional existence check. The first failing step
 * returns its error.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.UI.Core.Validation.FilePath;

internal sealed class FilePathCheckerFactory
{
    private const char MaskReplacement = 'a';
    
    public Func<string?, bool, bool, bool, FilePathValidationError> FilePathChecker = (path, allowWildcards, mustExists, allowArchiveInternalStructure) =>
    {
        if (path.IsNullOrWhiteSpace()) return FilePathValidationError.Empty;

        // Length is measured after expansion, so an input like %TEMP%\x is judged by its expanded
        // length.
        var pathLengthAndEnvironmentExpansionResult = CheckLengthAndExpandEnvironmentVariables(ref path!);
        if (pathLengthAndEnvironmentExpansionResult != FilePathValidationError.Ok)
            return pathLengthAndEnvironmentExpansionResult;

        if (allowWildcards)
            ReplaceWildcards(ref path);

        var parts = GetParts(path, allowArchiveInternalStructure);
        foreach (var part in parts)
        {
            if (!LongPath.IsValid(part))
                return FilePathValidationError.InvalidFormat;
        }

        // Only parts[0] is looked up on disk, using the path after expansion and wildcard
        // substitution. The inner archive part is only format-checked.
        var fullPath = parts[0];
        if (mustExists && !FileSystemEntry.Exists(fullPath))
            return FilePathValidationError.DoesNotExist;

        return FilePathValidationError.Ok;
    };

    private static List<string> GetParts(string path, bool allowArchiveInternalStructure)
    {
        var parts = new List<string>();
        if (allowArchiveInternalStructure)
        {
            var pos = path.IndexOf('/');
            if (pos != -1)
            {
                parts.Add(path[..pos]);
                // Example: "C:\a.zip/dir/f.txt" splits at the first '/' into "C:\a.zip" and
                // "dir\f.txt". The inner part loses its leading slashes and uses backslashes.
                parts.Add(path.Substring(pos, path.Length - pos).TrimStart('/').Replace("/", "\\"));
            }
            else
                parts.Add(path);
        }
        else
        {
            parts.Add(path);
        }

        return parts;
    }

    private static void ReplaceWildcards(ref string path)
    {
        // Each '?' and each run of exactly one or two '*' becomes 'a', so "*.txt" turns into
        // "a.txt" before the format check. Runs of three or more stars are left unchanged.
        path = path.Replace('?', MaskReplacement);
        //for ** and * we need to make it "perfect": only if it is exactly two (or one) starts together -> replace
        path = Regex.Replace(path, @"(?<!\*)\*(?!\*)|(?<!\*)\*\*(?!\*)", _ => MaskReplacement.ToString());
    }

    private static FilePathValidationError CheckLengthAndExpandEnvironmentVariables(ref string path)
    {
        path = Environment.ExpandEnvironmentVariables(path);
        return LongPath.IsPathLengthValid(path) ? FilePathValidationError.Ok : FilePathValidationError.TooLong;
    }
}
