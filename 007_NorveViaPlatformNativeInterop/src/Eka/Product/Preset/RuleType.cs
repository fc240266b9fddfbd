/*
 * Classifies exclusion rules as image, script, or both. Zero marks an invalid rule.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
    public enum RuleType : uint
    {
        Invalid = 0,

        Image = 1,

        Script = 2,

        /// <summary>
        /// Value 3 equals Image (1) OR Script (2).
        /// </summary>
        ImageAndScript = 3
    }
}
