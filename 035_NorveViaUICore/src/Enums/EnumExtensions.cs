/*
 * Extension helpers for enums: a size-dispatched bitwise flag test and a random member picker.
 */
using System;
using System.Runtime.CompilerServices;

namespace NorveVia.UI.Core.Enums;

public static class EnumExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static unsafe bool HasFlags<T>(this T value, T flags) where T : unmanaged
    {
        // Reads both values as a same-width integer; true when any bit overlaps, so 0b0101 with
        // 0b0110 gives true via 0b0100.
        return sizeof(T) switch
        {
            1 => (*(byte*)&value & *(byte*)&flags) != 0,
            2 => (*(ushort*)&value & *(ushort*)&flags) != 0,
            4 => (*(uint*)&value & *(uint*)&flags) != 0,
            8 => (*(long*)&value & *(long*)&flags) != 0,
            _ => throw new ArgumentException($"Unsupported enum base type size: {sizeof(T)}"),
        };
    }

    public static T GetRandomValue<T>() where T : struct, Enum
    {
        var values = Enum.GetValues<T>();
        // Next(Length) picks an index in [0, Length).
        return values[System.Random.Shared.Next(values.Length)];
    }
} // class EnumExtensions
