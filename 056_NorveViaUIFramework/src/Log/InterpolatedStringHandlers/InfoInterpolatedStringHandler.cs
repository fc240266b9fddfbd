using System.Runtime.CompilerServices;

namespace NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

[InterpolatedStringHandler]
public ref struct InfoInterpolatedStringHandler
{
    private readonly bool _isEnabled;
    private DefaultInterpolatedStringHandler _defaultHandler;

    public InfoInterpolatedStringHandler(
        int literalLength,
        int formattedCount,
        out bool isEnabled)
    {
        // The out flag is the info level check. When false, the compiler skips all Append calls,
        // so no argument is formatted.
        _isEnabled = isEnabled = ComponentTracer.CanTraceInfo;

        // When disabled the inner handler is left default and never receives appends.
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
