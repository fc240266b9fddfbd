/*
 * Chat message that lets the user choose one factor from a required non-empty list; each change of
 * the selection is traced, and SubmitCommand hands the current choice to the callback given at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

[UiEventStatistics]
public sealed class SelectSecondFactorMessageItem : UcpBaseMessageItem
{
    private AuthFactorType _selectedAuthFactor;

    public SelectSecondFactorMessageItem(Action<AuthFactorType> onChangedAuthFactor, IList<AuthFactorType> availableFactors)
    {
        Guard.ArgumentIsNotNull(onChangedAuthFactor, nameof(onChangedAuthFactor));
        Guard.ArgumentCollectionIsNotNullOrEmpty(availableFactors, nameof(availableFactors));

        AvailableFactors = Guard.EnsureArgumentIsNotNull(availableFactors, nameof(availableFactors));
        // SelectedAuthFactor is read when the command executes, so the latest selection is
        // submitted; if nothing was chosen, the enum's default value is passed.
        SubmitCommand = new DelegateCommand(() => onChangedAuthFactor(SelectedAuthFactor));
    }

    public ICommand SubmitCommand { get; }

    public IList<AuthFactorType> AvailableFactors { get; }

    public AuthFactorType SelectedAuthFactor
    {
        get => _selectedAuthFactor;
        set => SetProperty(ref _selectedAuthFactor, value, (oldValue, newValue) => { Tracer.TraceInformation($"Selected auth factor: {oldValue}->{newValue}"); });
    }
}
