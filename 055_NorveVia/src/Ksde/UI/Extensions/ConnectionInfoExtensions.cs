using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Предоставляет методы-расширения для <see cref="ConnectionInfo"/>.
/// </summary>
public static class ConnectionInfoExtensions
{
    /// <summary>
    /// Возвращает значение, указывающее, удовлетворяет ли текущая информация о соединении состояниям "Подключено" или "Подключение".
    /// </summary>
    /// <param name="connectionInfo">Информация о текущем соединении.</param>
    /// <returns><c>true</c>, если переданная информация о соединении удовлетворяет состояниям "Подключено" и "Подключение", в противном случае - <c>false</c>.</returns>
    public static bool IsConnectedOrConnecting(this ConnectionInfo connectionInfo)
    {
        // A null argument is rejected by the guard rather than being read as "not connected".
        Guard.ArgumentIsNotNull(connectionInfo);
        // Reconnecting counts as well, so a connection that is being restored still returns true.
        return connectionInfo.State.In(ConnectionState.Connected, ConnectionState.Connecting, ConnectionState.Reconnecting);
    }
}
