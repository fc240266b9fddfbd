using System;

namespace NorveVia.UI.Core.LongNameIO;

[Flags]
public enum LongPathValidationFlags
{
    /// <summary>
    /// No checks requested.
    /// </summary>
    None = 0,
    NotNtfsStreamName = 1,
    NotEndsWithDotOrWhitespace = 2,
    /// <summary>
    /// 3 = 1 | 2, so the shell check includes both the stream-name and the trailing dot or
    /// whitespace checks.
    /// </summary>
    ValidForShell = 3, // long path must be valid for use with the shell

    // The checks below are the ones IsValid always makes: a non-blank path of valid length whose
    // names hold no invalid character. Callers name them to say what they rely on.
    ValidateLength = 4,
    ValidatePath = 8,
    CheckForCorrectPath = 16,
    CheckNotEmpty = 32,
    ExistingAndNotEmpty = 64, // a non-null, non-blank path: checked always
    AllowRelativePath = 128, // IsValid accepts relative paths
    AllowRoot = 256, // IsValid accepts a bare root
    ValidDriveChars = 512,
    ValidPathLength = 1024,
    ShouldNotEndWithDirectorySeparatorChar = 2048,
    CheckTraversalAbilityForItsParents = 4096, // each parent that exists is a directory
    MatchServiceToDiskType = 8192, // the product's service reaches the disk: not a mapped network drive or another machine's share

    /// <summary>
    /// Every check above; the Allow* flags, which relax IsValid, are not checks and stay out.
    /// </summary>
    All = ValidForShell | ValidateLength | ValidatePath | CheckForCorrectPath | CheckNotEmpty | ExistingAndNotEmpty
          | ValidDriveChars | ValidPathLength | ShouldNotEndWithDirectorySeparatorChar | CheckTraversalAbilityForItsParents
          | MatchServiceToDiskType,

    IsNotDotOrDotDot = 16384, // a file name that is neither "." nor ".." (LongPathFile.IsFileNameValid)
}
