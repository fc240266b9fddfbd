/*
 * Holds Value beside OriginalValue with HasChanges; it changes through Configure, Discard, or a
 * transaction from BeginTransaction passed to CommitTransaction, with change events.
 */
using System;

namespace NorveVia.UI.Core.Services.Configurable;

public interface IConfigurableValue<T>
{
    T Value { get; }
    T OriginalValue { get; }

    bool HasChanges { get; }
    event Action<T, T>? ValueChanged;
    event Action? Configured;

    void Configure(Action<T> configure);

    void Discard();
    IConfigurableValue<T> BeginTransaction();
    void CommitTransaction(IConfigurableValue<T>? transaction);
    Action<T> GetModificator();
}
