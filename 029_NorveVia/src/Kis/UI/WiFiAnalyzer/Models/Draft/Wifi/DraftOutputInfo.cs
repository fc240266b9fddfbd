using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi;

/// <summary>
/// The drawing area and the ranges it shows, read through the functions given and kept until
/// ResetCache, so one drawing pass sees one set of values.
/// </summary>
public sealed class DraftOutputInfo
{
    private readonly Func<double> _widthFunc;
    private readonly Func<double> _heightFunc;
    private readonly Func<Offsets> _offsetsFunc;
    private readonly Func<uint> _minFrequencyMHzFunc;
    private readonly Func<uint> _maxFrequencyMHzFunc;
    private readonly Func<int> _minSignalStrengthFunc;
    private readonly Func<int> _maxSignalStrengthFunc;

    private Lazy<double> _width;
    private Lazy<double> _height;
    private Lazy<Offsets> _offsets;
    private Lazy<uint> _minFrequencyMHz;
    private Lazy<uint> _maxFrequencyMHz;
    private Lazy<int> _minSignalStrength;
    private Lazy<int> _maxSignalStrength;

    public DraftOutputInfo(Func<double> widthFunc, Func<double> heightFunc, Func<Offsets> offsetsFunc,
        Func<uint> minFrequencyMHzFunc, Func<uint> maxFrequencyMHzFunc,
        Func<int> minSignalStrengthFunc, Func<int> maxSignalStrengthFunc)
    {
        _widthFunc = Guard.EnsureArgumentIsNotNull(widthFunc);
        _heightFunc = Guard.EnsureArgumentIsNotNull(heightFunc);
        _offsetsFunc = Guard.EnsureArgumentIsNotNull(offsetsFunc);
        _minFrequencyMHzFunc = Guard.EnsureArgumentIsNotNull(minFrequencyMHzFunc);
        _maxFrequencyMHzFunc = Guard.EnsureArgumentIsNotNull(maxFrequencyMHzFunc);
        _minSignalStrengthFunc = Guard.EnsureArgumentIsNotNull(minSignalStrengthFunc);
        _maxSignalStrengthFunc = Guard.EnsureArgumentIsNotNull(maxSignalStrengthFunc);
        ResetCache();
    }

    public double Width => _width.Value;

    public double Height => _height.Value;

    /// <summary>
    /// No offsets given means none.
    /// </summary>
    public Offsets Offsets => _offsets.Value;

    public uint MinFrequencyMHz => _minFrequencyMHz.Value;

    public uint MaxFrequencyMHz => _maxFrequencyMHz.Value;

    public int MinSignalStrength => _minSignalStrength.Value;

    public int MaxSignalStrength => _maxSignalStrength.Value;

    /// <summary>
    /// The next read of each value calls its function again.
    /// </summary>
    public void ResetCache()
    {
        _width = new Lazy<double>(_widthFunc);
        _height = new Lazy<double>(_heightFunc);
        _offsets = new Lazy<Offsets>(() => _offsetsFunc() ?? new Offsets());
        _minFrequencyMHz = new Lazy<uint>(_minFrequencyMHzFunc);
        _maxFrequencyMHz = new Lazy<uint>(_maxFrequencyMHzFunc);
        _minSignalStrength = new Lazy<int>(_minSignalStrengthFunc);
        _maxSignalStrength = new Lazy<int>(_maxSignalStrengthFunc);
    }
}
