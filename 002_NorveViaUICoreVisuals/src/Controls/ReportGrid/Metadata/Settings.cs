/*
 * Process-wide switches. ProductKind starts at All and is read by Utils.ColumnDefinitions on each
 * call, so set it before building columns; SkipUserFiltration starts false.
 */
namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    public static class Settings
    {
        public static ProductKind ProductKind { get; private set; } = ProductKind.All;
        public static void SetProductKind(ProductKind productKind)
        {
            ProductKind = productKind;
        }
        public static bool SkipUserFiltration { get; private set; } = false;
        public static void SetSkipUserFiltration(bool skipUserFiltration)
        {
            SkipUserFiltration = skipUserFiltration;
        }
    }
}
