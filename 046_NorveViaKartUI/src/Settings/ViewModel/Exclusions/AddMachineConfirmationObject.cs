using System;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

/// <summary>
/// Asks for a machine to trust for the shared folders; on confirm the entered machine is handed to the
/// action the trusted machines list gave (it stores it and rebuilds the list).
/// </summary>
public sealed class AddMachineConfirmationObject : ConfirmationObject
{
    public AddMachineConfirmationObject(Action<string> addMachine)
        : this(new MachineHolder(), addMachine)
    {
    }

    private AddMachineConfirmationObject(MachineHolder holder, Action<string> addMachine)
        : base(() => addMachine(holder.Machine))
    {
        _holder = holder;
    }

    private readonly MachineHolder _holder;

    /// <summary>
    /// The machine the user enters.
    /// </summary>
    public string Machine
    {
        get => _holder.Machine;
        set => _holder.Machine = value;
    }

    protected override bool CanConfirm() => !string.IsNullOrWhiteSpace(Machine);

    private sealed class MachineHolder
    {
        public string Machine { get; set; }
    }
}
