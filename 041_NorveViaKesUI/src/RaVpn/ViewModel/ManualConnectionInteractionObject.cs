/*
 * Backs the prompt for typing a VPN server address by hand. Its command checks the entered address
 * with the injected validator and records the result in IsAdressInvalid. Only when the address
 * passes does it hand the address to the start callback and complete the interaction.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.RaVpn.ViewModel;

public sealed class ManualConnectionInteractionObject : InteractionObject
{
	readonly Action<string> _startConnection;
	readonly Func<string, bool> _addressValidator;

	public ManualConnectionInteractionObject(Action<string> startConnection, Func<string, bool> validator)
	{
		_startConnection = Guard.EnsureArgumentIsNotNull(startConnection);
		_addressValidator = Guard.EnsureArgumentIsNotNull(validator);
		StartConnectionCommand = new DelegateCommand(StartConnection);
	}

	public DelegateCommand StartConnectionCommand { get; }
	public string ServerAddress { get; set; }
	public bool IsAdressInvalid { get; private set; }

	private void StartConnection()
	{
		// Check that entered address is valid.
		if (!ValidateAddress())
		{
			return;
		}

		Tracer.TraceInformation($"Completing interaction with entered address: {ServerAddress}");
		_startConnection(ServerAddress);
		// Handle runs only after the connection is requested, so an invalid address keeps the
		// prompt open for correction.
		Handle();
	}

	private bool ValidateAddress()
	{
		IsAdressInvalid = !_addressValidator(ServerAddress);
		// IsAdressInvalid raises no notification itself, so this refresh is what makes the view
		// show or clear the error.
		RaiseAllPropertiesChanged();
		return !IsAdressInvalid;
	}
}
