/*
 * Extends the basic IP and port editing with CODESYS login data. Login and
 * UseControllerAuthentication are bound to the config's Settings through Bind. The password is
 * held as a SecureString and is also written to Settings.Password as a plain string. Turning
 * authentication off clears the password.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Framework.Security;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public sealed class PlcCodesysConnectionSettingsViewModel : PlcConnectionSettingsViewModel
{
    private SecureString _securePwd;

    public PlcCodesysConnectionSettingsViewModel(PlcConfig plcConfig, Action modelChangedCallBack)
        : base(plcConfig, modelChangedCallBack)
    {
        Bind(nameof(UseControllerAuthentication), c => c.Settings.IsPasswordEnabled);
        Bind(nameof(Login), c => c.Settings.Login);
    }

    public string Login
    {
        get => GetValue<string>(nameof(Login));
        set => SetValue(nameof(Login), value);
    }

    public SecureString Password
    {
        get => _securePwd;
        set
        {
            // This is a reference comparison, so a new SecureString instance counts as a change
            // even when its content is the same.
            if (_securePwd != value)
            {
                _securePwd = value;
                PlcConfig.Settings.Password = _securePwd.ToSimpleString();
                RaisePropertyChanged(nameof(Password));
                ModelChangedCallBack();
            }
        }
    }

    public bool UseControllerAuthentication
    {
        get => GetValue<bool>(nameof(UseControllerAuthentication));
        set
        {
            // The password is cleared before the flag is stored. The Password setter already
            // updates the config and calls ModelChangedCallBack.
            if (!value)
            {
                Password = string.Empty.ToSecureString();
                RaisePropertyChanged(nameof(Password));
            }

            SetValue(nameof(UseControllerAuthentication), value);
        }
    }
}
