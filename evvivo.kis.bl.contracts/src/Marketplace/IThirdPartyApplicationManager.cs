namespace NorveVia.Kis.BL.Contracts.Marketplace
{
    /// <summary>
    /// Third-party applications offered through the product. The container registers it; no
    /// caller reads it through this interface yet.
    /// </summary>
    public interface IThirdPartyApplicationManager
    {
    }
}
