namespace NorveVia.UI.Platform.Balloons.Extensions
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// BalloonData extensions.
    /// </summary>
    public static class BalloonDataExtensions
    {
        /// <summary>
        /// Try get balloon data.
        /// </summary>
        /// <param name="balloonData">Balloon data from Eka API.</param>
        /// <returns>Underlying Eka structure indirectly wrapper by Eka API.</returns>
        public static Option<EkaStruct> TryGetData(this BalloonData balloonData)
        {
            // Throws for a null receiver instead of returning None.
            Guard.ArgumentIsNotNull(balloonData, nameof(balloonData));

            EkaStruct data;

            // On failure the out value is discarded and None is returned, so callers never see a
            // partial structure.
            return balloonData.TryGetDataCopy(out data)
                ? Option.Some(data)
                : Option.None<EkaStruct>();
        }
    }
}
