/*
 * String constants that name the sales channels a subscription can come from.
 */
namespace NorveVia.Ksde.UI.Services.Licensing
{
    public static class SubscriptionSalesChannel
    {
        public const string eStore = "eStore";
        public const string brineno = "BRINENO";
        public const string xSP = "xSP";
    }
}
