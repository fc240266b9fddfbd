/*
 * Reports the reputation network as public; IsPrivateKsn is always false.
 */
using NorveVia.Kis.UI.Services.Ksn;

namespace NorveVia.Kis.UI.Services.Ksn;

public   class KsnNetworkStatusProvider: IKsnNetworkStatusProvider
{
  public bool IsPrivateKsn { get; } = false;
}
