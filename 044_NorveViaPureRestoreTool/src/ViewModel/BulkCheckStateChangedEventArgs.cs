using System;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     Event arguments of a bulk check state change
/// </summary>
public sealed class BulkCheckStateChangedEventArgs : EventArgs
{
}
