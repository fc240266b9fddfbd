namespace NorveVia.UI.Core.Res
{
    /// <summary>
    /// Core's resource class, named by an alias in the Kis new-application notification; no file
    /// reads a member of it.
    /// </summary>
    public static class Resources
    {
    }
}
