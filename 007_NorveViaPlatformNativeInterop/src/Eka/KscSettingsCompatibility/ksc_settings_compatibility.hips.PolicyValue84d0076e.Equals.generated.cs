/*
 * Gives PolicyValue84d0076e value equality over its Value list of EkaStruct items and its
 * Mandatory and Locked flags.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue84d0076e'an.
    /// </summary>
    public partial class PolicyValue84d0076e : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as PolicyValue84d0076e;
            if (rhs == null)
            {
                return false;
            }

            // The list is typed as the base EkaStruct, so pairs are compared in order through the
            // default comparer for EkaStruct, and an empty list on both sides counts as equal.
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
