/*
 * Wraps BalloonData's bool-and-out-variable TryGetDataCopy in an Option. Callers get Some holding
 * the copied EkaStruct, or None when no data is present.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;


namespace NorveVia.Ksde.UI.Balloons
{
    public static class BalloonDataExtensions
    {
        public static Option<Platform.NativeInterop.Details.EkaStruct> TryGetData(this BalloonData balloonData)
        {
            Guard.ArgumentIsNotNull(balloonData);


            return balloonData.TryGetDataCopy(out var data)
                ? Option.Some(data)
                : Option.None<Platform.NativeInterop.Details.EkaStruct>();
        }
    }
}
