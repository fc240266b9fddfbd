/*
 * Gives MessageTemplates and Settings value equality, so the result comes from comparing their
 * native-backed members rather than from object identity. Each override turns away null and
 * anything the as cast cannot convert, then chains member comparisons with && so the first
 * mismatch stops the remaining getters from running. Both objects are kept reachable until the
 * result is ready.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 1591
#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'MessageTemplates'an.
    /// </summary>
    public partial class MessageTemplates : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts an instance of a subclass, which is then compared on these
            // five members alone.
            var rhs = obj as MessageTemplates;
            if (rhs == null)
            {
                return false;
            }

            var result = MessageDeny.Equals(rhs.MessageDeny)
                && MessageWarn.Equals(rhs.MessageWarn)
                && ComplainBody.Equals(rhs.ComplainBody)
                && ComplainRecipient.Equals(rhs.ComplainRecipient)
                && ComplainSubject.Equals(rhs.ComplainSubject);

            // The getters read through pointers taken from these objects, so keeping this and obj
            // reachable up to here stops the GC from collecting either while those reads run.
            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Settings'an.
    /// </summary>
    public partial class Settings : EkaStruct
    {
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            var rhs = obj as Settings;
            if (rhs == null)
            {
                return false;
            }

            // Settings compares eleven members in this order. For example, a pair that differs
            // only in TestMode fails at the fifth check, and ModuleControl and the members after
            // it are never read.
            var result = Enabled.Equals(rhs.Enabled)
                && Id.Equals(rhs.Id)
                && CustomCategories.Equals(rhs.CustomCategories)
                && DefaultDenyMode.Equals(rhs.DefaultDenyMode)
                && TestMode.Equals(rhs.TestMode)
                && ModuleControl.Equals(rhs.ModuleControl)
                && BlackListRules.Equals(rhs.BlackListRules)
                && WhiteListRules.Equals(rhs.WhiteListRules)
                && PredefinedWhiteListRules.Equals(rhs.PredefinedWhiteListRules)
                && MessageTemplates.Equals(rhs.MessageTemplates)
                && UseStrictSignatureCheck.Equals(rhs.UseStrictSignatureCheck);

            GC.KeepAlive( this );
            GC.KeepAlive( obj );

            return result;
        }
    }
} // namespace Eka.KscSettingsCompatibility.EnterpriseApplicationControl
#pragma warning restore 1591
