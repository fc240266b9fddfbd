namespace NorveVia.UI.Core.Validation.Registry;

/// <summary>
/// A registry key path under one of the permitted root keys (all the standard roots, in short and
/// long form, unless OnlyThisRootKeys narrows them).
/// </summary>
public sealed class RegistryKeyValidatorBuilder : BaseValidatorBuilder<RegistryKeyValidationError>
{
    private readonly RegistryKeyCheckerFactory _checkerFactory = new();

    private List<string> _rootKeys = ["HKCR", "HKEY_CLASSES_ROOT", "HKLM", "HKEY_LOCAL_MACHINE", "HKU", "HKEY_USERS",
        "HKCC", "HKEY_CURRENT_CONFIG", "HKCU", "HKEY_CURRENT_USER"];

    public IValidatorBuilder<RegistryKeyValidationError> OnlyThisRootKeys(string[] rootKeys)
    {
        _rootKeys = rootKeys.ToList();
        return this;
    }

    protected override RegistryKeyValidationError InternalValidate(string key, out bool isSuccessResult)
    {
        var result = _checkerFactory.RegistryKeyChecker(key, () => _rootKeys);
        isSuccessResult = result == RegistryKeyValidationError.Ok;
        return result;
    }
}
