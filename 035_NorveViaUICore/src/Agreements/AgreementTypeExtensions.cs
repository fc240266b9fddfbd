using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.UI.Core.Agreements
{
    public static class AgreementTypeExtensions
    {
        public static bool In(this AgreementType agreementType, params AgreementType[] agreementTypes) =>
            ObjectExtensions.In(agreementType, agreementTypes);
    }
}
