/*
 * Fluent builder for file path validation. The constructor registers a single check, and
 * MustExists, AllowWildcards and AllowArchiveInternalStructure only switch on flags that this
 * check passes to FilePathCheckerFactory.FilePathChecker. Once a flag is set, nothing turns it
 * off.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Validation.FilePath;

public sealed class FilePathValidatorBuilder : BaseValidatorBuilder<FilePathValidationError>
{
    private readonly FilePathCheckerFactory _filePathCheckerFactory = new FilePathCheckerFactory();
    private readonly List<ValueChecker<FilePathValidationError>> _checkers = new List<ValueChecker<FilePathValidationError>>();

    private bool _mustExists;
    private bool _allowWildcards;
    private bool _allowArchiveInternalStructure;

    public FilePathValidatorBuilder()
    {
        // The lambda reads the flags when it runs, not when it is created, so options set after
        // construction still apply to later validations.
        AddCheck(key => _filePathCheckerFactory.FilePathChecker(key, _allowWildcards, _mustExists,
            _allowArchiveInternalStructure));
    }

    public FilePathValidatorBuilder MustExists()
    {
        _mustExists = true;
        return this;
    }

    public FilePathValidatorBuilder AllowWildcards()
    {
        _allowWildcards = true;
        return this;
    }

    public FilePathValidatorBuilder AllowArchiveInternalStructure()
    {
        _allowArchiveInternalStructure = true;
        return this;
    }

    public static implicit operator GeneralValidator<FilePathValidationError>(FilePathValidatorBuilder builder) => 
        new GeneralValidator<FilePathValidationError>(builder._checkers, FilePathValidationError.Ok);

    protected override FilePathValidationError InternalValidate(string key, out bool isSuccessResult)
    {
        // A new GeneralValidator is built over the current checker list on each call, with Ok as
        // the success value. Success means the result is exactly Ok.
        var generalValidator = new GeneralValidator<FilePathValidationError>(_checkers, FilePathValidationError.Ok);
        var result = generalValidator.Validate(key);
        isSuccessResult = result == FilePathValidationError.Ok;
        return result;
    }
    
    private FilePathValidatorBuilder AddCheck(System.Func<string, FilePathValidationError> validateFunc)
    {
        _checkers.Add(new ValueChecker<FilePathValidationError>(validateFunc));
        return this;
    }
}
