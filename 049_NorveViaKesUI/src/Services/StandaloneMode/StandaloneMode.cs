/*
 * Bit-flag set of standalone modes; each member uses its own bit, so members combine with OR.
 */
using System;

namespace NorveVia.Kes.UI.Services.StandaloneMode
{
    [Flags]
    public enum StandaloneMode
    {
        None = 0,
        Kata = 1 << 0,
        Mdr = 1 << 1,
        KicsForNetworks = 1 << 2,
        Ndr = 1 << 3,
        Sigma = 1 << 4,
        Kuma = 1 << 5,
        Mxdr = 1 << 6,
        /// <summary>
        /// ORs all seven single-bit members, giving 127.
        /// </summary>
        All = Kata | Mdr | KicsForNetworks | Ndr | Sigma | Kuma | Mxdr
    }
}
