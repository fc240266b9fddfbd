namespace NorveVia.UI.Core.Localization.Engine
{
    /// <summary>
    /// Gives the value of a named parameter of a localized string.
    /// </summary>
    public interface IParamResolver
    {
        object Resolve(string paramName);
    }
}
