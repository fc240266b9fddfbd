using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NorveVia.UI.Framework.Extensions.Enums
{
    /// <summary>
    /// Operations on enum members and on flag sets kept in plain integers.
    /// </summary>
    public static class EnumOperations
    {
        /// <summary>
        /// The declared members, in the order of their values.
        /// </summary>
        public static IEnumerable<T> GetMembers<T>() where T : struct, Enum => Enum.GetValues(typeof(T)).Cast<T>();

        /// <summary>
        /// Whether every bit of <paramref name="flag"/> is set in <paramref name="value"/>, an enum or
        /// an integer.
        /// </summary>
        public static bool HasFlag<TValue, TEnum>(this TValue value, TEnum flag) where TValue : struct, IConvertible where TEnum : struct, Enum
        {
            ulong bits = ToBits(flag);
            return (ToBits(value) & bits) == bits;
        }

        /// <summary>
        /// <paramref name="value"/> with the bits of <paramref name="flag"/> set or cleared.
        /// </summary>
        public static TValue UpdateFlag<TValue, TEnum>(this TValue value, TEnum flag, bool isSet) where TValue : struct, IConvertible where TEnum : struct, Enum
        {
            ulong bits = ToBits(flag);
            ulong result = isSet ? ToBits(value) | bits : ToBits(value) & ~bits;
            return FromBits<TValue>(result);
        }

        /// <summary>
        /// <paramref name="value"/> with the bits of <paramref name="flag"/> added.
        /// </summary>
        public static TValue SetFlag<TValue, TFlag>(this TValue value, TFlag flag) where TValue : struct, IConvertible where TFlag : struct, IConvertible
        {
            return FromBits<TValue>(ToBits(value) | ToBits(flag));
        }

        /// <summary>
        /// <paramref name="value"/> with the bits of <paramref name="flag"/> removed.
        /// </summary>
        public static TValue ClearFlag<TValue, TFlag>(this TValue value, TFlag flag) where TValue : struct, IConvertible where TFlag : struct, IConvertible
        {
            return FromBits<TValue>(ToBits(value) & ~ToBits(flag));
        }

        /// <summary>
        /// Whether <paramref name="value"/> is the value of a declared member of <typeparamref name="TEnum"/>.
        /// </summary>
        public static bool IsValidValue<TEnum>(this IConvertible value) where TEnum : struct, Enum
        {
            return Enum.IsDefined(typeof(TEnum), Enum.ToObject(typeof(TEnum), ToBits(value)));
        }

        /// <summary>
        /// Whether <paramref name="value"/> is a declared member of its enum.
        /// </summary>
        public static bool IsValidValue<TEnum>(this TEnum value) where TEnum : struct, Enum
        {
            return Enum.IsDefined(typeof(TEnum), value);
        }

        /// <summary>
        /// The member of <typeparamref name="TEnum"/> with the value, when one is declared.
        /// </summary>
        public static bool TryCast<TValue, TEnum>(this TValue value, out TEnum result) where TValue : struct, IConvertible where TEnum : struct, Enum
        {
            result = (TEnum)Enum.ToObject(typeof(TEnum), ToBits(value));
            if (Enum.IsDefined(typeof(TEnum), result))
            {
                return true;
            }

            result = default;
            return false;
        }

        /// <summary>
        /// The member of <typeparamref name="TEnum"/> that the text names, when one is declared.
        /// </summary>
        public static bool TryParse<TEnum>(this string value, out TEnum result) where TEnum : struct, Enum
        {
            if (Enum.TryParse(value, out result) && Enum.IsDefined(typeof(TEnum), result))
            {
                return true;
            }

            result = default;
            return false;
        }

        /// <summary>
        /// The enum value with the same number, declared or not.
        /// </summary>
        public static TEnum Cast<TEnum>(IConvertible value) where TEnum : struct, Enum
        {
            return (TEnum)Enum.ToObject(typeof(TEnum), ToBits(value));
        }

        /// <summary>
        /// The enum value with the number of a native uint field, declared or not.
        /// </summary>
        public static TEnum Cast<TEnum>(this uint value) where TEnum : struct, Enum => Cast<TEnum>((IConvertible)value);

        /// <summary>
        /// The member of <typeparamref name="TEnum"/> with the value, or <paramref name="defaultValue"/>
        /// when none is declared.
        /// </summary>
        public static TEnum CastOrDefault<TEnum>(this int value, TEnum defaultValue) where TEnum : struct, Enum
        {
            return TryCast(value, out TEnum result) ? result : defaultValue;
        }

        private static ulong ToBits(IConvertible value)
        {
            // Signed values keep their two's complement bits, so -1 sets every bit.
            return value.GetTypeCode() switch
            {
                TypeCode.SByte or TypeCode.Int16 or TypeCode.Int32 or TypeCode.Int64 => unchecked((ulong)value.ToInt64(CultureInfo.InvariantCulture)),
                _ => value.ToUInt64(CultureInfo.InvariantCulture)
            };
        }

        private static T FromBits<T>(ulong bits) where T : struct, IConvertible
        {
            if (typeof(T).IsEnum)
            {
                return (T)Enum.ToObject(typeof(T), bits);
            }

            return (T)Convert.ChangeType(Type.GetTypeCode(typeof(T)) switch
            {
                TypeCode.SByte => (object)unchecked((sbyte)bits),
                TypeCode.Int16 => unchecked((short)bits),
                TypeCode.Int32 => unchecked((int)bits),
                TypeCode.Int64 => unchecked((long)bits),
                TypeCode.Byte => unchecked((byte)bits),
                TypeCode.UInt16 => unchecked((ushort)bits),
                TypeCode.UInt32 => unchecked((uint)bits),
                _ => bits
            }, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
