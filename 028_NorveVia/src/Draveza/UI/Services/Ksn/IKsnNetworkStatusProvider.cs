namespace NorveVia.Draveza.UI.Services.Ksn;

public interface IKsnNetworkStatusProvider
{
    bool IsPrivateKsn { get; }
}
