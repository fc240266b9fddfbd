/*
 * Formats Ipm pages and content holders as one-line strings for trace output.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public static class IpmPageExtensions
    {
        public static string ToTraceString( this Page page )
        {
            Guard.ArgumentIsNotNull( page, "page" );
            return string.Format( "Content = {0}, Uri = {1}, Show = {2}, DisableShowContent = {3}, ShowMode = {4}"
                , page.ContentId
                , page.ContentUri
                , page.Show
                , page.DisableShowContent
                , page.WindowDisplaySettings?.ShowMode.ToString() ?? "<none>");
        }

        public static string ToTraceString( this NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent contentHolder )
        {
            return contentHolder != null ? contentHolder.GetType().FullName : "<none>";
        }
    }
}
