namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Событие при открытии этапа с ошибкой.
/// </summary>
public delegate void UrlOpenedEventHandler(object sender, UrlOpenedEventArgs e);
