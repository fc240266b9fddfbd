namespace NorveVia.Platform.NativeInterop.Eka;

/// <summary>
/// The ResultConverter conversions in the extension form that callers use.
/// </summary>
public static class ResultConverterExtensions
{
    public static ResultCode ConvertResultToEnum(this int result) => ResultConverter.ConvertResultToEnum(result);

    public static int ConvertEnumToResult(this ResultCode code) => ResultConverter.ConvertEnumToResult(code);
}
