namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// Names of the trace components of the framework.
    /// </summary>
    public static class ComponentTracers
    {
        public static readonly string Container = "Container";

        public static readonly string Style = "Style";

        public static readonly string Clipboard = "Clipboard";
    }
}
