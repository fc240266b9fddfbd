using System;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// Severity levels combine as bits.
/// </summary>
[Flags]
public enum SeverityFlags
{
    /// <summary>
    /// No level chosen. HasFlag(None) is always true, so test for this value with an equality
    /// check.
    /// </summary>
    None = 0,

    /// <summary>
    /// Информация
    /// </summary>
    Info = 1 << 0,

    /// <summary>
    /// Предупреждение
    /// </summary>
    Warning = 1 << 1,

    /// <summary>
    /// Критические сообщения
    /// </summary>
    Critical = 1 << 2,

    /// <summary>
    /// Mask of the three lowest bits: (1 &lt;&lt; 3) - 1 = 7 = Info | Warning | Critical. A fourth
    /// level must also widen this mask.
    /// </summary>
    All = (1 << 3) - 1,
};
