/*
 * Turns BalloonData's try-get pattern into an Option. A successful TryGetDataCopy gives Some with
 * the struct it outputs, and a failed one gives None. Null input is rejected by the guard.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Balloons.Extensions
{
    public static class BalloonDataExtensions
    {
        public static Option<EkaStruct> TryGetData(this BalloonData balloonData)
        {
            Guard.ArgumentIsNotNull(balloonData, nameof(balloonData));
            return balloonData.TryGetDataCopy(out var data) ? Option.Some(data) : Option.None<EkaStruct>();
        }
    }
}
