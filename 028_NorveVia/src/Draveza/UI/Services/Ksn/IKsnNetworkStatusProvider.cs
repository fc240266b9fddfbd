/*
 * Exposes one flag, IsPrivateKsn, describing the Ksn network status.
 */
namespace NorveVia.Kis.UI.Services.Ksn;

public interface IKsnNetworkStatusProvider
{
    bool IsPrivateKsn { get; }
}
