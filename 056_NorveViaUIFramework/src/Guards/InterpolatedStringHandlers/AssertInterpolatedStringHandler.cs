using System.Runtime.CompilerServices;

namespace NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;

/// <summary>
/// Builds the message of <see cref="Guard.Assert(bool, ref AssertInterpolatedStringHandler)"/> only when
/// the condition fails, so passing asserts never format their arguments.
/// </summary>
[InterpolatedStringHandler]
public ref struct AssertInterpolatedStringHandler
{
    private DefaultInterpolatedStringHandler _defaultHandler;

    public AssertInterpolatedStringHandler(int literalLength, int formattedCount, bool condition, out bool isEnabled)
    {
        isEnabled = !condition;
        _defaultHandler = isEnabled
            ? new DefaultInterpolatedStringHandler(literalLength, formattedCount)
            : default;
    }

    public void AppendLiteral(string value)
        => _defaultHandler.AppendLiteral(value);

    public void AppendFormatted<TArgument>(TArgument value, int alignment = default, string? format = default)
        => _defaultHandler.AppendFormatted(value, alignment, format);

    public string ToStringAndClear()
        => _defaultHandler.ToStringAndClear();
}
