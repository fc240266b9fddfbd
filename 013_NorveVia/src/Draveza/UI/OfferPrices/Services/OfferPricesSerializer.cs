/*
 * Converts price models to and from JSON text with System.Text.Json, writing camelCase property
 * names and reading them back case-insensitively.
 */
using System.Text.Json;

namespace NorveVia.Kis.UI.OfferPrices.Services;

public static class OfferPricesSerializer
{
    public static string? Serialize<TModel>(TModel model)
        where TModel : class
    {
        return JsonSerializer.Serialize(model, new JsonSerializerOptions
            { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });
    }

    /// <summary>
    /// A null input returns null at once without reaching the serializer. Because matching ignores
    /// case, camelCase JSON from Serialize binds to PascalCase properties.
    /// </summary>
    public static TModel? Deserialize<TModel>(string? value)
        where TModel : class
    {
        if (value is null)
        {
            return null;
        }

        return JsonSerializer.Deserialize<TModel>(value, new JsonSerializerOptions
            { PropertyNameCaseInsensitive = true });
    }
}
