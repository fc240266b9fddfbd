using System.Runtime.CompilerServices;

namespace NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

[InterpolatedStringHandler]
public ref struct ErrorInterpolatedStringHandler
{
    private readonly bool _isEnabled;
    private DefaultInterpolatedStringHandler _defaultHandler;

    public ErrorInterpolatedStringHandler(
        int literalLength,
        int formattedCount,
        out bool isEnabled)
    {
        // The out flag is the error level check. When false, no Append call runs and arguments are
        // never formatted.
        _isEnabled = isEnabled = ComponentTracer.CanTraceError;

        // A disabled handler keeps a default inner handler that is never written to.
        _defaultHandler = isEnabled
            ? new DefaultInterpolatedStringHandler(literalLength, formattedCount)
            : default;
    }

    /// <summary>
    /// Writes the specified string to the handler.
    /// </summary>
    /// <param name="value">The string to write.</param>
    public void AppendLiteral(string value)
        => _defaultHandler.AppendLiteral(value);

    /// <summary>
    /// Writes the specified value to the handler.
    /// </summary>
    /// <param name="value">The value to write.</param>
    /// <typeparam name="TArgument">The type of the value to write.</typeparam>
    public void AppendFormatted<TArgument>(TArgument value, int alignment = default, string? format = default)
        => _defaultHandler.AppendFormatted(value, alignment, format);

    /// <summary>
    /// Gets the built string and clears the handler.
    /// </summary>
    public string ToStringAndClear()
        => _defaultHandler.ToStringAndClear();
}
