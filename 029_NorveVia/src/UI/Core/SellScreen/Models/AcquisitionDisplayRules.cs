namespace NorveVia.UI.Core.SellScreen.Models
{
    /// <summary>Правила отображения цен на странице продажи тарифа.</summary>
    public sealed record AcquisitionDisplayRules
    {
            
        /// <summary>Доступна ли скидка в тарифе.</summary>
        public bool DiscountAllowed
        { get; init; }

        /// <summary>Точность округления цен тарифа.</summary>
        public uint Precision
        { get; init; }

        /// <summary>Десятичный разделитель.</summary>
        public string Decimal
        { get; init; } = string.Empty;
            
        /// <summary>Разделитель тысяч.</summary>
        public string Thousand
        { get; init; } = string.Empty;

        /// <summary>Формат отображения цены.</summary>
        public string Order
        { get; init; } = string.Empty;
            
        /// <summary>Символ валюты.</summary>
        public string Symbol
        { get; init; } = string.Empty;
    }
}
