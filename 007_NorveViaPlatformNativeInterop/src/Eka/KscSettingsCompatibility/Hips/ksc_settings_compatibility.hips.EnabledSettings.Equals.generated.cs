/*
 * Gives the Hips EnabledSettings wrapper value equality that rests on its single Enabled member.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    /// <summary>
    /// Native definition of the type 'EnabledSettings'an.
    /// </summary>
    public partial class EnabledSettings : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as EnabledSettings;
            if (rhs == null)
            {
                return false;
            }

            // With only one member, the result is whatever Enabled's Equals returns, and null or
            // foreign types are refused before it is read.
            var result = Enabled.Equals(rhs.Enabled);

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.Hips
#pragma warning restore 1591
