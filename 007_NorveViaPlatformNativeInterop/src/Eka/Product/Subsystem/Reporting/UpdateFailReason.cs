/*
 * Names the reasons an update installation can fail.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>Причины ошибки при установке обновлений.</summary>
public enum UpdateFailReason
{
    /// <summary>
    /// No values are set, so this member is 0 and ProxyServerNotFound is 4.
    /// </summary>
    CannotConnectToSource,
    FileSetDamaged,
    SourceNotFound,
    ProxyAuthenticationError,
    ProxyServerNotFound
}
