namespace NorveVia.UI.Core
{
    /// <summary>
    /// Gives the value of a named parameter of a localized string (see Localization.Engine.ParamResolver).
    /// </summary>
    public interface IParamResolver
    {
        object Resolve(string paramName);
    }
}
