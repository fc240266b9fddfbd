/*
 * Defines the handler signature for events that carry OpenedAliasEventArgs data.
 */
namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Follows the usual .NET event pattern of a sender plus an arguments object.
/// </summary>
public delegate void OpenedAliasEventHalder(object sender, OpenedAliasEventArgs e);
