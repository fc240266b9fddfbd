/*
 * Defines value equality for Hips Privilege and for PolicyValue81596498, whose Value lists
 * Privilege wrappers. Both reject null and foreign types, chain their checks with && and keep both
 * objects alive until the result is built.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    /// <summary>
    /// Native definition of the type 'Privilege'an.
    /// </summary>
    public partial class Privilege : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as Privilege;
            if (rhs == null)
            {
                return false;
            }

            // Parent is read as a native int and cast to uint on both sides, so == sees the same
            // bit pattern; a stored -1 reads as 4294967295 on each side and matches.
            var result = Parent == rhs.Parent
                && Name == rhs.Name
                && Type == rhs.Type;

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.Hips
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue81596498'an.
    /// </summary>
    public partial class PolicyValue81596498 : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as PolicyValue81596498;
            if (rhs == null)
            {
                return false;
            }

            // Lists of unequal length are unequal, and Mandatory and Locked are read only if every
            // Privilege pair matched.
            var result = Value.SequenceEqual(rhs.Value)
                && Mandatory == rhs.Mandatory
                && Locked == rhs.Locked;

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility
#pragma warning restore 1591
