using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Kis.UI.Services.Configurable
{
    public static partial class SettingsExtensions
    {
        /// <summary>
        /// A copy of a Prague settings struct with its own native contents, as the transactions'
        /// cloner takes it (the Eka counterpart is CloneEkaStruct).
        /// </summary>
        private static T ClonePragueStruct<T>(T source) => (T)((PragueStruct)(object)source).DeepCopyStruct();
    }
}
