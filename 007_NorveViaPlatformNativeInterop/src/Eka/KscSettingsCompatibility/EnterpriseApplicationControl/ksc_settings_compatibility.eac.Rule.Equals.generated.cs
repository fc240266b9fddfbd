/*
 * Defines value equality for Rule and for PolicyValuedee3bf8a, whose Value holds a list of Rule
 * wrappers. Both compare scalars with ==, compare lists in order with SequenceEqual, stop at the
 * first mismatch and keep both objects reachable until the result is known.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Rule'an.
    /// </summary>
    public partial class Rule : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as Rule;
            if (rhs == null)
            {
                return false;
            }

            // The seven scalar members are checked first, so the principal lists are walked only
            // when all of them match. Order inside each list counts, so the same principals in a
            // different order are unequal.
            var result = State == rhs.State
                && Name == rhs.Name
                && Description == rhs.Description
                && CategoryUid == rhs.CategoryUid
                && IsSystem == rhs.IsSystem
                && TreatAsTrustedUpdater == rhs.TreatAsTrustedUpdater
                && IsDeny == rhs.IsDeny
                && AllowPrincipals.SequenceEqual(rhs.AllowPrincipals)
                && DenyPrincipals.SequenceEqual(rhs.DenyPrincipals);

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValuedee3bf8a'an.
    /// </summary>
    public partial class PolicyValuedee3bf8a : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as PolicyValuedee3bf8a;
            if (rhs == null)
            {
                return false;
            }

            // Value is compared element by element with the default comparer, and then the
            // Mandatory and Locked flags. Equal rule lists with a different Locked value still
            // give false.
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
