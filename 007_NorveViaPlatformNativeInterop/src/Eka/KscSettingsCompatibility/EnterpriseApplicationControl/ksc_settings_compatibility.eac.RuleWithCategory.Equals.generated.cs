/*
 * Extends Rule's equality with Category for RuleWithCategory. It also gives PolicyValue7d4f5cc8,
 * whose Value lists RuleWithCategory wrappers, the same list-then-flags comparison that the other
 * policy values use.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'RuleWithCategory'an.
    /// </summary>
    public partial class RuleWithCategory : Rule
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A plain Rule argument yields null here and so false, even though Rule's own Equals
            // would accept this object when their shared members match.
            var rhs = obj as RuleWithCategory;
            if (rhs == null)
            {
                return false;
            }

            // base.Equals runs Rule's nine checks on rhs first, and Category is read only after
            // all of them pass.
            var result = base.Equals(rhs)
                && Category.Equals(rhs.Category);

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue7d4f5cc8'an.
    /// </summary>
    public partial class PolicyValue7d4f5cc8 : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as PolicyValue7d4f5cc8;
            if (rhs == null)
            {
                return false;
            }

            // Mandatory and Locked are read only when both lists match pair by pair.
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
