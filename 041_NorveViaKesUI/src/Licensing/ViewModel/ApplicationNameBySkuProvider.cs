/*
 * Gets a display application name from a license check's product name by cutting off a trailing
 * SKU suffix. If the name contains "Edition.", it keeps the text up to and including "Edition".
 * Otherwise it drops everything from the last dot. The result is trimmed, and null comes back when
 * the check, its key info or its product name is missing or empty.
 */
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using System;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public static class ApplicationNameBySkuProvider
    {
        // example of %PRODUCT_NAME% - Administration Kit Advanced Edition 2026.SREE.Sku.KSAS_ADV_1
        private const string EditionTag = "Edition.";
        private const string DotTag = ".";
        public static string GetApplicationName(CheckInfoT checkInfo)
        {
            string productName = checkInfo?.KeyInfo?.ProductName;

            if (string.IsNullOrEmpty(productName))
            {
                return null;
            }

            string trimProductName = string.Empty;
            int indexOfEdition = productName.IndexOf(EditionTag);
            if (indexOfEdition != -1)
            {
                // Expected only first case
                trimProductName = productName.Substring(0, indexOfEdition + EditionTag.Length - 1);
            }
            else
            {
                int lastIndexOfDot = productName.LastIndexOf(DotTag);
                // A name with no dot is kept whole, apart from the trim below.
                trimProductName = lastIndexOfDot != -1 ? productName.Substring(0, lastIndexOfDot) : productName;
            }

            return trimProductName.Trim();
        }
    }
}
