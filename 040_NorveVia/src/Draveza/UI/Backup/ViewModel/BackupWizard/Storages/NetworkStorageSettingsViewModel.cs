/*
 * Settings for a network storage given by a path, a user name and a password. The password is
 * encrypted only when GetAccessSettings builds the access settings.
 */
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public sealed class NetworkStorageSettingsViewModel : BaseBrowsableStorageSettingsViewModel
{
    private readonly IPasswordCrypt _passwordCrypt;

    private string _userName;

    public NetworkStorageSettingsViewModel(IPasswordCrypt passwordCrypt)
    {
        _passwordCrypt = passwordCrypt.EnsureArgumentIsNotNull();
    }

    public SecureString Password { get; set; } = new SecureString();

    public string UserName
    {
        get => _userName;
        set => SetProperty(ref _userName, value);
    }

    /// <summary>
    /// Example: a password of length 3 with a blank user name gives false. An empty password allows
    /// a blank user name. A null password compares null with 0, which is false, so a user name is
    /// then required.
    /// </summary>
    public override bool CanAddStorage => base.CanAddStorage && (Password?.Length == 0 || UserName.IsNotNullOrWhiteSpace());

    public override StorageType StorageType => StorageType.Network;

    public override StorageAccessSettings GetAccessSettings()
    {
        var result = new StorageAccessSettings
        {
            Username = UserName
        };

        // The list is cleared before the bytes are appended, so it holds only the encrypted
        // password, and it stays empty when Password is null.
        result.Password.Clear();

        if (Password is null)
        {
            return result;
        }

        result.Password.AddRange(_passwordCrypt.EncryptBinary(Password));

        return result;
    }

    public override string GetStorageFullPath() => LongPath.TryResolveUncPath(StoragePath);
}
