using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace NorveVia.UI.Framework.Extensions.SecureStrings
{
    public static class SecureStringExtensions
    {
        /// <summary>
        /// A read-only secure copy of the text; null gives an empty secure string.
        /// </summary>
        public static SecureString ToSecureString(this string value)
        {
            var secure = new SecureString();
            foreach (var character in value ?? string.Empty)
            {
                secure.AppendChar(character);
            }

            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// The plain text of a secure string; null gives null.
        /// </summary>
        public static string ToSimpleString(this SecureString value)
        {
            if (value == null)
            {
                return null;
            }

            IntPtr pointer = IntPtr.Zero;
            try
            {
                pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(pointer, value.Length);
            }
            finally
            {
                if (pointer != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(pointer);
                }
            }
        }

        /// <summary>
        /// The UTF-16 bytes of a secure string's text.
        /// </summary>
        public static byte[] ToByteArray(this SecureString value)
        {
            return Encoding.Unicode.GetBytes(value.ToSimpleString() ?? string.Empty);
        }

        /// <summary>
        /// The characters of a secure string's text; null gives an empty array.
        /// </summary>
        public static char[] ToCharArray(this SecureString value)
        {
            return (value.ToSimpleString() ?? string.Empty).ToCharArray();
        }

        /// <summary>
        /// True for null and for a secure string of no characters.
        /// </summary>
        public static bool IsNullOrEmpty(this SecureString value) => value == null || value.Length == 0;

        /// <summary>
        /// Whether two secure strings hold the same text; two nulls are equal, a null and a secure string are not.
        /// </summary>
        public static bool IsEqualTo(this SecureString value, SecureString other)
        {
            if (value == null || other == null)
            {
                return value == other;
            }

            if (value.Length != other.Length)
            {
                return false;
            }

            var first = value.ToCharArray();
            var second = other.ToCharArray();
            try
            {
                return first.AsSpan().SequenceEqual(second);
            }
            finally
            {
                Array.Clear(first, 0, first.Length);
                Array.Clear(second, 0, second.Length);
            }
        }
    }
}
