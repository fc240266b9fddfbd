/*
 * Defines two repository access levels as unsigned values: full access is 0 and restricted access
 * is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
using System;

    /// <summary>
    /// Represents 'T_RepositoryAccessType' Enum.
    /// </summary>
    public enum ProblemRepositoryAccessType : uint
    {
    FullAccess = 0U,
    RestrictedAccess = 1U,
    
    }
}
