namespace NorveVia.UI.Platform.Ipm.Extensions
{
    using System.Text.Json;
    using NorveVia.UI.Core.Views.Widget.Methods;
    using NorveVia.UI.Platform.Ipm.Common.View;

    public static class IpmBaseCommandProviderExtensions
    {
        public static void openAlias(
            this IpmBaseCommandProvider commandProvider,
            string url,
            object param,
            bool throwOnFailure = true)
        {
            commandProvider.openAlias(url, param == null ? null : JsonSerializer.Serialize(param), throwOnFailure);
        }
    }
}
