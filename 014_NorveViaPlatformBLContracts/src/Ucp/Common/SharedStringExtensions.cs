namespace NorveVia.Platform.BL.Contracts.Ucp.Common
{
    /// <summary>
    /// String helpers for UCP traces; the UCP services name this class explicitly.
    /// </summary>
    public static class SharedStringExtensions
    {
        /// <summary>
        /// Gives only a hash and a length, so traces never contain the text itself.
        /// </summary>
        public static string ToSensitiveTracesRepresentation(string value) => NorveVia.UI.Core.SharedStringExtensions.ToSensitiveTracesRepresentation(value);
    }
}
