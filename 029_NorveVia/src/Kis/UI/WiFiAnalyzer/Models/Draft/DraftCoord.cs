/*
 * Immutable 2-D coordinate used by the drafting code. Every Move and Set call returns a new value
 * and leaves the original unchanged. Equality compares both axes with NearlyEqual rather than
 * exact ==, and IsNaN plus both operators are built on that comparison.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public struct DraftCoord : IEquatable<DraftCoord>
{
    public DraftCoord(double x, double y)
    {
        X = x;
        Y = y;
    }

    public double X { get; }

    public double Y { get; }

    public Point AsPoint => new(X, Y);

    public static DraftCoord Zero => new(0, 0);

    public static DraftCoord NaN => new(double.NaN, double.NaN);

    public bool IsNaN => Equals(NaN);

    public override string ToString() => $"{nameof(X)}={X}, {nameof(Y)}={Y}";

    /// <summary>
    /// Up subtracts from Y, matching WPF screen space where Y grows downward: (10,20).MoveUp(5)
    /// gives (10,15).
    /// </summary>
    public DraftCoord MoveUp(double dY) => new DraftCoord(X, Y - dY);

    public DraftCoord MoveDown(double dY) => new DraftCoord(X, Y + dY);

    public DraftCoord MoveLeft(double dX) => new DraftCoord(X - dX, Y);

    public DraftCoord MoveRight(double dX) => new DraftCoord(X + dX, Y);

    public DraftCoord SetX(double x) => new DraftCoord(x, Y);

    public DraftCoord SetY(double y) => new DraftCoord(X, y);

    public override bool Equals(object? obj) => obj is DraftCoord p && Equals(p);

    /// <summary>
    /// Readonly, so calling it through a readonly reference does not copy the struct first.
    /// </summary>
    public readonly bool Equals(DraftCoord p)
        => X.NearlyEqual(p.X) && Y.NearlyEqual(p.Y);
    
    // Equals is tolerant, so no per-value hash can stay consistent with it.
    public override int GetHashCode() => 0;

    public static bool operator ==(DraftCoord dc1, DraftCoord dc2) => dc1.Equals(dc2);

    public static bool operator !=(DraftCoord dc1, DraftCoord dc2) => !(dc1 == dc2);
}
