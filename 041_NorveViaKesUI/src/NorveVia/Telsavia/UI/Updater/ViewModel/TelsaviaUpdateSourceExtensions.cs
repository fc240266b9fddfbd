using NorveVia.Platform.NativeInterop.Eka.Product.Update;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Updater.ViewModel
{
    using Updater = NorveVia.Platform.NativeInterop.Eka.Updater;

    /// <summary>
    /// Maps update source types between the Draveza updater numbering and the Telsavia numbering;
    /// the two mappings are not inverses of each other.
    /// </summary>
    public static class TelsaviaUpdateSourceExtensions
    {
        public static bool IsNotNullAndDefault(this UpdateSource source)
        {
            // A source equal to default counts as absent, so it reports false before its Type is
            // read.
            var hasUpdateSource = source != default;
            if (!hasUpdateSource) return false;
            // Type is cast straight to SourceType with no range check, so an unknown number yields
            // an unnamed enum value, which IsDefault treats as not default.
            var sourceType = (SourceType)source.Type;
            return sourceType.IsDefault();
        }

        public static SourceType ConvertToTelsaviaSourceType(this Updater.SourceType dravezaSourceType)
        {
            // Several Draveza types collapse to one Telsavia type, so converting back can give a
            // different value; for example DRAVEZA_UPDATE_SERVERS_NOCERT returns as
            // DRAVEZA_UPDATE_SERVERS and TELSAVIA_CUSTOM_SERVERS as TELSAVIA_SERVER_MANAGEMENT.
            return dravezaSourceType switch
            {
                Updater.SourceType.DRAVEZA_UPDATE_SERVERS			=> SourceType.TELSAVIA_REDIRECTION_MODE_BY_DEFAULT,
                Updater.SourceType.DRAVEZA_UPDATE_SERVERS_NOCERT	=> SourceType.TELSAVIA_REDIRECTION_MODE_BY_DEFAULT,
                Updater.SourceType.TELSAVIA_AKAMAI 					=> SourceType.TELSAVIA_REDIRECTION_MODE_AKAMAI_IN_PRIORITY,
                Updater.SourceType.TELSAVIA_FTP 						=> SourceType.CUSTOM_SERVERS,
                Updater.SourceType.TELSAVIA_HTTP 					=> throw new NotSupportedException($"Type of {nameof(dravezaSourceType)} is not supported:{dravezaSourceType}"),
                Updater.SourceType.TELSAVIA_UNC 						=> SourceType.ROAMING_WORKSTATION,
                Updater.SourceType.TELSAVIA_CUSTOM_SERVERS			=> SourceType.TELSAVIA_REDIRECTION_MODE_FROM_AKAMAI,
                Updater.SourceType.TELSAVIA_SERVER_MANAGEMENT		=> SourceType.TELSAVIA_REDIRECTION_MODE_FROM_AKAMAI,

                _ => throw new UnexpectedValueException(dravezaSourceType)
            };
        }

        public static Updater.SourceType ConvertToDravezaSourceType(this SourceType telsaviaSourceType)
        {
            // TELSAVIA_UPDATE_DISTRIBUTION has no Draveza counterpart and throws
            // NotSupportedException; any unlisted value throws UnexpectedValueException.
            return telsaviaSourceType switch
            {
                SourceType.TELSAVIA_REDIRECTION_MODE_BY_DEFAULT		=> Updater.SourceType.DRAVEZA_UPDATE_SERVERS,
                SourceType.TELSAVIA_REDIRECTION_MODE_FROM_AKAMAI		=> Updater.SourceType.TELSAVIA_SERVER_MANAGEMENT,
                SourceType.TELSAVIA_REDIRECTION_MODE_AKAMAI_IN_PRIORITY => Updater.SourceType.TELSAVIA_AKAMAI,
                SourceType.TELSAVIA_UPDATE_DISTRIBUTION				=> throw new NotSupportedException($"Type of {nameof(telsaviaSourceType)} is not supported:{telsaviaSourceType}"),
                SourceType.CUSTOM_SERVERS						=> Updater.SourceType.TELSAVIA_FTP,
                SourceType.ROAMING_WORKSTATION					=> Updater.SourceType.TELSAVIA_UNC,

                _ => throw new UnexpectedValueException(telsaviaSourceType)
            };
        }

        /// <summary>
        /// The three redirection modes are the types treated as default sources; CUSTOM_SERVERS,
        /// ROAMING_WORKSTATION and TELSAVIA_UPDATE_DISTRIBUTION are not.
        /// </summary>
        private static bool IsDefault(this SourceType type)
        {
            return type.In(SourceType.TELSAVIA_REDIRECTION_MODE_BY_DEFAULT,
                           SourceType.TELSAVIA_REDIRECTION_MODE_FROM_AKAMAI,
                           SourceType.TELSAVIA_REDIRECTION_MODE_AKAMAI_IN_PRIORITY);
        }
    }
}
