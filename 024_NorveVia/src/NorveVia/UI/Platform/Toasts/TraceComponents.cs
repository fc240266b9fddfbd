/*
 * Defines a single constant whose value is the string "Toast".
 */
namespace NorveVia.UI.Platform.Toasts
{
    internal static class TraceComponents
    {
        public const string Toast = nameof(Toast);
    }
}
