namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Открыт этап с переопредленным алиасом.
/// </summary>
public delegate void OpenedAliasEventHandler(object sender, OpenedAliasEventArgs e);
