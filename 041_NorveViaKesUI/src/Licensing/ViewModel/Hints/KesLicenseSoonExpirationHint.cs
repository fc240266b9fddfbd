/*
 * A warning-severity hint that holds the key type, the days left and whether the key is about to
 * expire. ExpiresToday is derived from a day count of zero.
 */
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Common;
using System;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesLicenseSoonExpirationHint : IKesLicenseHint
    {
        public KesLicenseSoonExpirationHint(KeyType keyType, Int32 daysTillExpiration, Boolean isAboutExpiration)
        {
            KeyType = keyType;
            // The value is the checked day count cast to int by its creator, so ExpiresToday is
            // true only for exactly 0.
            DaysTillExpiration = daysTillExpiration;
            IsAboutExpiration = isAboutExpiration;
        }

        public KeyType KeyType { get; }

        public Int32 DaysTillExpiration { get; }

        public Boolean IsAboutExpiration { get; }

        public Boolean ExpiresToday => DaysTillExpiration == 0;

        #region IKesLicenseHint

        public Severity Severity => Severity.Warning;

        #endregion

        public override String ToString()
        {
            return $"{GetType().Name} ({nameof(Severity)} = {Severity}, {nameof(DaysTillExpiration)} = {DaysTillExpiration})";
        }
    }
}
