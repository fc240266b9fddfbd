/*
 * Holds the parameter name used to pass a news index id.
 */
namespace NorveVia.UI.Core.Shared.Ipm;

public static class NewsConstants
{
    public const string NewsIndexIdParameterName = "indexId";
}
