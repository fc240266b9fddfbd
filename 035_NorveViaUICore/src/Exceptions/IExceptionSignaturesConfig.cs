/*
 * Declares a read-only contract: every property is get-only, grouped as per-kind collections of
 * signature strings, a collection of exception types, and boolean queries that take an exception,
 * a scope or a stack trace. Callers can only read the configuration through it.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Exceptions.Enums;

namespace NorveVia.UI.Core.Exceptions
{
    public interface IExceptionSignaturesConfig
    {
        // Scopes access
        IEnumerable<string> ExcludedArgumentExceptionSignatures { get; }
        IEnumerable<string> ExcludedInvalidOperationExceptionSignatures { get; }
        IEnumerable<string> ExcludedAccessViolationExceptionSignatures { get; }
        IEnumerable<string> ExcludedOutOfMemoryExceptionSignatures { get; }
        IEnumerable<string> ExcludedNullReferenceExceptionSignatures { get; }
        IEnumerable<string> ExcludedHttpListenerExceptionSignatures { get; }
        IEnumerable<string> ExcludedIndexOutOfRangeExceptionSignatures { get; }
        IEnumerable<string> ExcludedConfigurationErrorsExceptionSignatures { get; }
        IEnumerable<string> ExcludedIoExceptionSignatures { get; }
        IEnumerable<string> ExcludedNotImplementedExceptionSignaturesDebugMode { get; }
        IEnumerable<string> ExcludedUnauthorizedAccessExceptionSignatures { get; }
        IEnumerable<string> ExcludedStartupTerminationExceptionSignatures { get; }
        /// <summary>
        /// Unlike the other collections in this group, this holds Type values rather than signature
        /// strings.
        /// </summary>
        IEnumerable<Type> ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling { get; }

        // General access
        bool IsExceptionScopeExcludedFromDumps(ExceptionConfigScope scope, string stackTrace);
        /// <summary>
        /// Because stackTrace defaults to null, callers may pass only the exception.
        /// </summary>
        bool IsExceptionExcludedFromDumps(Exception exception, string stackTrace = null);
        bool IsFirstChanceExceptionExcludedFromDumpsByType(Exception exception);
        bool IsExceptionWin7Specific(Exception exception, string stackTrace);
        bool IsServiceUsingLatestBinaries();

		// Properties
		bool IsCustomSkinRollbackOnFailSupported { get; }
		/// <summary>
		/// Like the flag above, this is get-only, so consumers can read it but never set it.
		/// </summary>
		bool IsGeneratingBsodEventRequired { get; }
    }
}
