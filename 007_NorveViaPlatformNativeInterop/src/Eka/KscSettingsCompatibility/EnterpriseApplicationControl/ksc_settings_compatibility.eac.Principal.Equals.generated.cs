/*
 * Gives Principal value equality. The Sid bytes must match in count and order, Login must compare
 * equal with ==, and a null or non-Principal argument gives false.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Principal'an.
    /// </summary>
    public partial class Principal : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as Principal;
            if (rhs == null)
            {
                return false;
            }

            // SequenceEqual walks both byte lists pairwise, so a 4-byte Sid never equals a 5-byte
            // one even when it is a prefix of it, and two empty Sids are equal.
            var result = Sid.SequenceEqual(rhs.Sid)
                && Login == rhs.Login;

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.EnterpriseApplicationControl
#pragma warning restore 1591
