namespace NorveVia.UI.Core.Shared.Ipm
{
    /// <summary>
    /// Resolves the value of an IPM content parameter by its name; the product's resolvers
    /// (and CustomIpmParamResolver, which wraps one) implement it.
    /// </summary>
    public interface IIpmParamResolver
    {
        object Resolve(string paramName);
    }
}
