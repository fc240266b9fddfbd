/*
 * Presents the proxy settings for editing and binds each public or private property to a field of
 * the application settings model through the base class's Bind, GetValue and SetValue, so edits
 * stay pending until commit. The password is held apart as a SecureString, and each time it is set
 * its encrypted bytes are written into the model. Mode is not stored; it is derived from the
 * private UseProxy and AutoDetection flags. CanCommit gates OnCommit. When authentication is
 * enabled, committing first closes any open proxy authorization window on the UI thread.
 * Discarding reverts the model and restores the last committed password.
 */
using System.Security;
using JetBrains.Annotations;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Views.Proxy.View;
using NorveVia.UI.Platform.Views.Proxy.ViewModel;

namespace NorveVia.Kart.UI.Settings.ViewModel.Proxy;

public sealed class ProxySettingsViewModel : DefferedChangesLockedPolicySettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings>, ICommitBlockableViewModel {
	/// <summary>
	/// Cached so the view gets change notifications. It is computed from the model's encrypted byte
	/// count at construction and on discard, and from the SecureString length when Password is set.
	/// </summary>
	private bool _isEmptyPassword;
	private SecureString _password = new SecureString();
	/// <summary>
	/// Password as of the last commit, starting empty; OnDiscard puts it back into _password.
	/// </summary>
	private SecureString _oldPassword = new SecureString();
	private readonly IPasswordCrypt _passwordEncryptor;
    private readonly IValidatorBuilder<NetworkAddressValidationError> _proxyHostValidator;
	private readonly VisibleWindows _visibleWindows;

	/// <summary>
	/// Initializes a new instance of <see cref="ProxySettingsViewModel" />.
	/// </summary>
	/// <param name="settingsManager">The settings manager.</param>
	/// <param name="passwordEncryptor">The password encryptor.</param>
	/// <param name="validatorsFactory">The validators factory.</param>
	/// <param name="visibleWindows">The visible Windows.</param>
	public ProxySettingsViewModel(ISettingsManager settingsManager, IPasswordCrypt passwordEncryptor, ValidatorsFactory validatorsFactory, VisibleWindows visibleWindows) : base(settingsManager.EnsureArgumentIsNotNull(nameof(settingsManager)).ApplicationSettings, "Settings")
	{
		_passwordEncryptor = passwordEncryptor.EnsureArgumentIsNotNull(nameof(passwordEncryptor));
		// Chained with Or, so Host counts as valid when it passes any one of the FQDN,
		// NetBIOS-name or IPv4 checks.
		_proxyHostValidator = validatorsFactory.EnsureArgumentIsNotNull(nameof(validatorsFactory)).FqdnAddress().Or(validatorsFactory.NetBiosName()).Or(validatorsFactory.Ipv4Address());
		_visibleWindows = visibleWindows.EnsureArgumentIsNotNull(nameof(visibleWindows));
		// Each Bind ties a property name to a model field that GetValue and SetValue read and
		// write, so these names must match the properties declared below.
		Bind(nameof(Username), static s => s.Proxy.UserAccount.Value);
		Bind(nameof(Host), static s => s.Proxy.ServerAddress.Value);
		Bind(nameof(Port), static s => s.Proxy.ServerPort.Value);
		Bind(nameof(EnableAuthentication), static s => s.Proxy.EnableAuthentication.Value);
		Bind(nameof(BypassForLocalAddresses), static s => s.Proxy.BypassForLocalAddresses.Value);
		Bind(nameof(AuthenticationType), static s => s.Proxy.AuthenticationType.Value);
		Bind(nameof(AutoDetection), static s => s.Proxy.AutoDetectSettings.Value);
		Bind(nameof(UseProxy), static s => s.Proxy.UseProxy.Value);
		// The password is not bound like the other fields; only its emptiness is taken from the
		// stored encrypted bytes, while the SecureString itself starts empty.
		IsEmptyPassword = Model.Proxy.UserPassword.Value.Count == 0;
	}

	public string Username
	{
		get => GetValue<string>(nameof(Username));
		// IsEmptyUsername is computed from Username, and CanCommit relies on it, so its
		// notification is raised with every change.
		set => SetValue(nameof(Username), value, () => RaisePropertyChanged(nameof(IsEmptyUsername)));
	}

	public SecureString Password
	{
		get => _password;
		// After the field is replaced, the model's byte list is cleared and refilled with the
		// encrypted form of the new value, so old and new bytes never mix.
		set => SetProperty(ref _password, value, () =>
		{
			ChangeModel(s =>
			{
				s.Proxy.UserPassword.Value.Clear();
				s.Proxy.UserPassword.Value.AddRange(_passwordEncryptor.EncryptBinary(value));
			});
			IsEmptyPassword = Password.Length == 0;
		});
	}

	public string Host
	{
		get => GetValue<string>(nameof(Host));
		// ServerAddressIsValid runs the validator on every read, so bindings must be told to query
		// it again whenever Host changes.
		set => SetValue(nameof(Host), value, () => RaisePropertyChanged(nameof(ServerAddressIsValid)));
	}

	public bool ServerAddressIsValid => _proxyHostValidator.Validate(Host) == NetworkAddressValidationError.Ok;

	public ushort Port
	{
		get => GetValue<ushort>(nameof(Port));
		set => SetValue(nameof(Port), value);
	}

	public bool BypassForLocalAddresses
	{
		get => GetValue<bool>(nameof(BypassForLocalAddresses));
		set => SetValue(nameof(BypassForLocalAddresses), value);
	}

	public bool EnableAuthentication
	{
		get => GetValue<bool>(nameof(EnableAuthentication));
		// Keeps the private AuthenticationType field in step: on gives Authorization, off gives
		// NoAuthorization.
		set => SetValue(nameof(EnableAuthentication), value, () => AuthenticationType = value ? ProxyAuthenticationMode.Authorization : ProxyAuthenticationMode.NoAuthorization);
	}

	public ProxyType Mode
	{
		// With UseProxy false the result is NoProxy whatever AutoDetection holds; true with true
		// gives AutoProxy, and true with false gives UserProxy.
		get => UseProxy ? AutoDetection ? ProxyType.AutoProxy : ProxyType.UserProxy : ProxyType.NoProxy;
		set
		{
			switch (value)
			{
				case ProxyType.NoProxy:
					UseProxy = false;
					AutoDetection = false;
					break;
				case ProxyType.AutoProxy:
					UseProxy = true;
					AutoDetection = true;
					break;
				case ProxyType.UserProxy:
					UseProxy = true;
					AutoDetection = false;
					break;
				default:
					// An unknown value throws before either flag is written.
					throw new UnexpectedValueException(value);
			}
			// The two setters notify only their own names, so Mode's notification is raised here.
			RaisePropertyChanged(nameof(Mode));
		}
	}

	public bool IsEmptyUsername => Username.Length == 0;

	public bool IsEmptyPassword
	{
		get => _isEmptyPassword;
		private set => SetProperty(ref _isEmptyPassword, value);
	}

	/// <summary>
	/// The checks add up: with authentication on, an empty password gives false even in NoProxy
	/// mode, and with authentication off in NoProxy mode the result is always true.
	/// </summary>
	public bool CanCommit()
	{
		var canCommit = true;
		if (EnableAuthentication)
		{
			canCommit = canCommit && !IsEmptyUsername && !IsEmptyPassword;
		}

		if (Mode == ProxyType.UserProxy)
		{
			canCommit = canCommit && ServerAddressIsValid;
		}

		return canCommit;
	}

	/// <summary>
	/// Both secure strings are disposed when the page is deactivated.
	/// </summary>
	protected override void OnDeactivate()
	{
		base.OnDeactivate();
		_password.Dispose();
		_oldPassword.Dispose();
	}

	protected override void OnCommit()
	{
		// If validation fails, nothing is applied and the pending edits stay in place.
		if (CanCommit())
		{
			if (EnableAuthentication)
			{
				// The authorization window is closed before the changes are applied.
				CheckProxyCredentialsRequestAndCloseIfOpened();
			}

			SettingsMonitor.ApplyChanges();
			// After this line both fields refer to the same SecureString instance, and a later
			// discard restores this value.
			_oldPassword = _password;
		}
	}

	protected override void OnDiscard()
	{
		SettingsMonitor.RevertChanges();
		_password = _oldPassword;
		RaisePropertyChanged(nameof(Password));
		// Emptiness is read again from the reverted model bytes rather than from the restored
		// SecureString.
		IsEmptyPassword = Model.Proxy.UserPassword.Value.Count == 0;
	}

	/// <summary>
	/// The private bound properties are changed only through EnableAuthentication and Mode.
	/// </summary>
	private ProxyAuthenticationMode AuthenticationType
	{
		get => GetValue<ProxyAuthenticationMode>(nameof(AuthenticationType));
		set => SetValue(nameof(AuthenticationType), value);
	}

	private bool AutoDetection
	{
		get => GetValue<bool>(nameof(AutoDetection));
		set => SetValue(nameof(AutoDetection), value);
	}

	private bool UseProxy
	{
		get => GetValue<bool>(nameof(UseProxy));
		set => SetValue(nameof(UseProxy), value);
	}

	/// <summary>
	/// The window is looked up and closed through Executers.InUiSync. It is closed only when its
	/// DataContext is a ProxyAuthorizationViewModel; otherwise a warning logs the actual type name,
	/// or "null".
	/// </summary>
	private void CheckProxyCredentialsRequestAndCloseIfOpened() => Executers.InUiSync(() =>
	{
		var visibleWindow = _visibleWindows.FindWindow<ProxyAuthorizationView>();
		if (visibleWindow is null)
		{
			Tracer.TraceInformation("Proxy authorization request is not opened");
			return;
		}

		Tracer.TraceInformation("Proxy authorization request is opened");
		var dataContext = visibleWindow.Window.DataContext;
		if (dataContext is ProxyAuthorizationViewModel)
		{
			Tracer.TraceInformation("Closing proxy authorization request");
			visibleWindow.Window.Close();
		}
		else
		{
			Tracer.TraceWarning("Proxy authorization request has wrong data context: " + (dataContext?.GetType().Name ?? "null"));
		}
	});
}
