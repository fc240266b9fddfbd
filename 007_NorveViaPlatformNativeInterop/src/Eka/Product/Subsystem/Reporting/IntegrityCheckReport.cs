/*
 * Gives the native IntegrityCheckReport record value equality: the ReportRecord fields, task
 * profile, application name and directory, module, error, user and session id.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 4180160998u)]
    public partial class IntegrityCheckReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.IntegrityCheckReport* ToNativePointer() {
            return (product.subsystem.reporting.IntegrityCheckReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as IntegrityCheckReport;
            if (other == null)
                return false;
            // Module and User use their own Equals, called on this instance's values, which must
            // not be null; the remaining fields use ==, and the first mismatch ends the chain.
            bool res = base.Equals(other) && 
       TaskProfileName == other.TaskProfileName &&
       ApplicationName == other.ApplicationName &&
  ApplicationDirectory == other.ApplicationDirectory &&
               this.Module.Equals(other.Module) &&
                    Error==other.Error && 
                this.User.Equals(other.User) &&
           SessionId == other.SessionId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
