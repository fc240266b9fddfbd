/*
 * Wraps native reporting records and scan settings in managed classes, each tagged with a numeric
 * native struct id and exposing a typed native pointer cast from GetNativeValue. Report classes
 * build on shared bases such as ApplicationDetectObjectInfoReport, ProfileReport and ReportRecord.
 * Each report's Equals override first defers to base.Equals and then compares the fields its own
 * level adds, so equality accumulates down the hierarchy. The settings and statistics classes
 * derive from EkaStruct directly, are built from a holder or an existing native pointer plus their
 * id, and read or write their first field straight through a raw pointer. Every comparison ends by
 * keeping both wrappers reachable until the result is computed.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
#region Structs 
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// Adds no fields beyond ApplicationDetectObjectInfoReport, so its equality is exactly the base
    /// comparison behind a stricter type check.
    /// </summary>
    [NativeStructInfo(Id = 4222922745)]
    public class FileAvReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the untyped native value as the matching native struct; the cast checks
        /// nothing, so it is only meaningful if this wrapper was created over that struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.FileAvReport* ToNativePointer() { return (product.subsystem.reporting.FileAvReport*)GetNativeValue(); }

		/// <summary>
		/// Returns false for null or for any object that is neither a FileAvReport nor a subclass
		/// of it; otherwise the result is whatever base.Equals returns.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as FileAvReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			// KeepAlive keeps this and obj reachable up to this point, so the GC cannot treat
			// either wrapper as dead while the comparison is still reading through its native
			// value.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Profile-level counterpart of FileAvReport with no fields of its own;
    /// FileAvProfileSettingsReport extends it with a Settings comparison.
    /// </summary>
    [NativeStructInfo(Id = 3273904291)]
    public class FileAvProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.FileAvProfileReport* ToNativePointer() { return (product.subsystem.reporting.FileAvProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as FileAvProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 560933161)]
    public partial class OASSettings : ScanSettings, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.OASSettings* ToNativePointer() { return (product.subsystem.reporting.OASSettings*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as OASSettings;
			if(cs == null)
				return false;
            // Extends the ScanSettings comparison with WorkingMode; because && short-circuits,
            // WorkingMode is read only when the base fields already match.
            var ret = base.Equals(cs) && 
			WorkingMode == cs.WorkingMode;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1161773731)]
    public partial class FileAvProfileSettingsReport : FileAvProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.FileAvProfileSettingsReport* ToNativePointer() { return (product.subsystem.reporting.FileAvProfileSettingsReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as FileAvProfileSettingsReport;
			if(cs == null)
				return false;
            // Settings is compared through its own Equals rather than ==, so the result comes from
            // that object's Equals override instead of reference identity.
            var ret = base.Equals(cs) && 
			Settings.Equals(cs.Settings);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Web counterpart of FileAvReport; it adds nothing, so equality reduces to the
    /// ApplicationDetectObjectInfoReport comparison.
    /// </summary>
    [NativeStructInfo(Id = 729387541)]
    public class WebAvReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WebAvReport* ToNativePointer() { return (product.subsystem.reporting.WebAvReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as WebAvReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields to ProfileReport; it is the base that WebAvProfileSettingsReport extends.
    /// </summary>
    [NativeStructInfo(Id = 2283183424)]
    public class WebAvProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WebAvProfileReport* ToNativePointer() { return (product.subsystem.reporting.WebAvProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as WebAvProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 3962444579)]
    public partial class HTTPScanSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The first two constructors pin the id to this class's attribute value, while the
        /// protected pair take the id as a parameter so a derived class can supply its own.
        /// </summary>
        internal HTTPScanSettings(IStructHolder holder) : base(holder, 3962444579) { }
        /// <summary>
        /// Unlike the holder-only form, this one also receives an owner and a pointer to existing
        /// native memory to wrap.
        /// </summary>
        internal unsafe HTTPScanSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3962444579) { }
        protected unsafe HTTPScanSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HTTPScanSettings(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe product.subsystem.reporting.HTTPScanSettings* GetNativePointer() { return (product.subsystem.reporting.HTTPScanSettings*)GetNativeValue(); }

		public unsafe SettingsLevel Level
		{
            // Reads the int at offset zero of the native struct, so Level must be the first field
            // of the native layout. The enum cast does not validate, so an out-of-range value
            // comes back as that number.
            get { var p = *(int*)(GetNativeValue()); GC.KeepAlive(this); return (SettingsLevel)p; }
            // Writes in place through the pointer, so the change lands in the native struct itself
            // rather than in a managed copy.
            set { *(int*)(GetNativeValue()) = (int)(value); GC.KeepAlive(this); }
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as HTTPScanSettings;
			if(cs == null)
				return false;
            // No base.Equals here: only these five settings decide equality, checked in order and
            // stopping at the first that differs.
            var ret = Level == cs.Level && 
			UseWmuf == cs.UseWmuf && 
			HeuristicLevel == cs.HeuristicLevel && 
			AntiphishingState == cs.AntiphishingState && 
			ScanAction == cs.ScanAction;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 371755998)]
    public partial class WebAvProfileSettingsReport : WebAvProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WebAvProfileSettingsReport* ToNativePointer() { return (product.subsystem.reporting.WebAvProfileSettingsReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as WebAvProfileSettingsReport;
			if(cs == null)
				return false;
            // Same pattern as the file variant: the WebAvProfileReport fields first, then Settings
            // through its own Equals.
            var ret = base.Equals(cs) && 
			Settings.Equals(cs.Settings);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Mail counterpart of FileAvReport and WebAvReport, with equality identical to the
    /// ApplicationDetectObjectInfoReport check.
    /// </summary>
    [NativeStructInfo(Id = 2054133677)]
    public class MailAvReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MailAvReport* ToNativePointer() { return (product.subsystem.reporting.MailAvReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as MailAvReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields to ProfileReport; MailAvProfileSettingsReport extends it.
    /// </summary>
    [NativeStructInfo(Id = 1464862673)]
    public class MailAvProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MailAvProfileReport* ToNativePointer() { return (product.subsystem.reporting.MailAvProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as MailAvProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 3904420180)]
    public partial class MailScanSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// As with HTTPScanSettings, the internal constructors fix the id to this class's value and
        /// the protected ones let subclasses pass their own.
        /// </summary>
        internal MailScanSettings(IStructHolder holder) : base(holder, 3904420180) { }
        internal unsafe MailScanSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3904420180) { }
        protected unsafe MailScanSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected MailScanSettings(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe product.subsystem.reporting.MailScanSettings* GetNativePointer() { return (product.subsystem.reporting.MailScanSettings*)GetNativeValue(); }

		public unsafe SettingsLevel Level
		{
            // Level sits at offset zero here too, so this getter and setter depend on the same
            // first-field layout as HTTPScanSettings.
            get { var p = *(int*)(GetNativeValue()); GC.KeepAlive(this); return (SettingsLevel)p; }
            set { *(int*)(GetNativeValue()) = (int)(value); GC.KeepAlive(this); }
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as MailScanSettings;
			if(cs == null)
				return false;
            // Compares six settings without base.Equals. If Level differs, none of the other five
            // properties is read.
            var ret = Level == cs.Level && 
			Scope == cs.Scope && 
			AttachmentFilter == cs.AttachmentFilter && 
			HeuristicLevel == cs.HeuristicLevel && 
			ScanAction == cs.ScanAction && 
			EmbeddingIntoSystem == cs.EmbeddingIntoSystem;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1813911354)]
    public partial class MailAvProfileSettingsReport : MailAvProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MailAvProfileSettingsReport* ToNativePointer() { return (product.subsystem.reporting.MailAvProfileSettingsReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as MailAvProfileSettingsReport;
			if(cs == null)
				return false;
            // The MailAvProfileReport fields are checked first, then Settings through its own
            // Equals.
            var ret = base.Equals(cs) && 
			Settings.Equals(cs.Settings);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Behaviour-detection report with no own fields; equality is the
    /// ApplicationDetectObjectInfoReport comparison.
    /// </summary>
    [NativeStructInfo(Id = 2894399451)]
    public class BehaviourDetectionReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.BehaviourDetectionReport* ToNativePointer() { return (product.subsystem.reporting.BehaviourDetectionReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as BehaviourDetectionReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Profile-level counterpart with no own fields, so ProfileReport equality decides.
    /// </summary>
    [NativeStructInfo(Id = 2765475256)]
    public class BehaviourDetectionProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.BehaviourDetectionProfileReport* ToNativePointer() { return (product.subsystem.reporting.BehaviourDetectionProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as BehaviourDetectionProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields; equality is the inherited detect-object comparison.
    /// </summary>
    [NativeStructInfo(Id = 3527350746)]
    public class ExploitPreventionReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.ExploitPreventionReport* ToNativePointer() { return (product.subsystem.reporting.ExploitPreventionReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as ExploitPreventionReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields; equality is the inherited ProfileReport comparison.
    /// </summary>
    [NativeStructInfo(Id = 3941163773)]
    public class ExploitPreventionProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.ExploitPreventionProfileReport* ToNativePointer() { return (product.subsystem.reporting.ExploitPreventionProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as ExploitPreventionProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields; equality is the inherited detect-object comparison.
    /// </summary>
    [NativeStructInfo(Id = 4127673198)]
    public class AmsiReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AmsiReport* ToNativePointer() { return (product.subsystem.reporting.AmsiReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as AmsiReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields; equality is the inherited ProfileReport comparison.
    /// </summary>
    [NativeStructInfo(Id = 3247729564)]
    public class AmsiProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AmsiProfileReport* ToNativePointer() { return (product.subsystem.reporting.AmsiProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as AmsiProfileReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 2582323363)]
    public partial class AVZScanProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AVZScanProfileReport* ToNativePointer() { return (product.subsystem.reporting.AVZScanProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as AVZScanProfileReport;
			if(cs == null)
				return false;
            // Two profile reports are equal only if, besides the ProfileReport fields, both
            // ProblemsFound and ProblemsFixed match. For example, equal counts found but different
            // counts fixed give false.
            var ret = base.Equals(cs) && 
			ProblemsFound == cs.ProblemsFound && 
			ProblemsFixed == cs.ProblemsFixed;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 3938788241)]
    public partial class UpdaterTaskReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.UpdaterTaskReport* ToNativePointer() { return (product.subsystem.reporting.UpdaterTaskReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as UpdaterTaskReport;
			if(cs == null)
				return false;
            // Derives from ReportRecord rather than ApplicationDetectObjectInfoReport, so it lists
            // its detection-like fields itself. User and BaseRecord are compared through Equals
            // and the rest with ==, in this order, stopping at the first mismatch.
            var ret = base.Equals(cs) && 
			TaskProfileName == cs.TaskProfileName && 
			User.Equals(cs.User) && 
			DetectName == cs.DetectName && 
			Verdict == cs.Verdict && 
			DecisionReason == cs.DecisionReason && 
			ObjectPath == cs.ObjectPath && 
			ObjectType == cs.ObjectType && 
			ReleaseDate == cs.ReleaseDate && 
			Size == cs.Size && 
			BaseRecord.Equals(cs.BaseRecord) && 
			SessionId == cs.SessionId && 
			Error == cs.Error && 
			UpdateSource == cs.UpdateSource;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1042284295)]
    public partial class UpdaterTaskProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.UpdaterTaskProfileReport* ToNativePointer() { return (product.subsystem.reporting.UpdaterTaskProfileReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as UpdaterTaskProfileReport;
			if(cs == null)
				return false;
            // Extends ProfileReport equality with TaskProfileName only.
            var ret = base.Equals(cs) && 
			TaskProfileName == cs.TaskProfileName;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1766751285)]
    public partial class UpdateStatistics : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only and pointer-based constructors again fix the id to 1766751285, and the
        /// protected pair let subclasses supply theirs.
        /// </summary>
        internal UpdateStatistics(IStructHolder holder) : base(holder, 1766751285) { }
        internal unsafe UpdateStatistics(IStructHolder owner, void* pointer) : base(owner, pointer, 1766751285) { }
        protected unsafe UpdateStatistics(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected UpdateStatistics(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe product.subsystem.reporting.UpdateStatistics* GetNativePointer() { return (product.subsystem.reporting.UpdateStatistics*)GetNativeValue(); }

		public unsafe uint DownloadSize
		{
            // Reads the uint at offset zero of the native struct, so DownloadSize must be the
            // first native field. The cast to uint is a no-op here.
            get { var p = *(uint*)(GetNativeValue()); GC.KeepAlive(this); return (uint)p; }
            set { *(uint*)(GetNativeValue()) = (uint)(value); GC.KeepAlive(this); }
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as UpdateStatistics;
			if(cs == null)
				return false;
            // No base.Equals here: equality depends only on these four statistics, compared in
            // order.
            var ret = DownloadSize == cs.DownloadSize && 
			DownloadSpeed == cs.DownloadSpeed && 
			StartTime == cs.StartTime && 
			FinishTime == cs.FinishTime;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1040465798)]
    public partial class UpdateTaskFinishedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.UpdateTaskFinishedReport* ToNativePointer() { return (product.subsystem.reporting.UpdateTaskFinishedReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as UpdateTaskFinishedReport;
			if(cs == null)
				return false;
            // Statistics is compared through its Equals, so whatever that object's Equals checks
            // becomes part of this result.
            var ret = base.Equals(cs) && 
			SessionId == cs.SessionId && 
			Statistics.Equals(cs.Statistics) && 
			Verdict == cs.Verdict && 
			DisplayName == cs.DisplayName && 
			TaskName == cs.TaskName;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields; equality is the inherited detect-object comparison.
    /// </summary>
    [NativeStructInfo(Id = 2551160780)]
    public class HipsDetectReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsDetectReport* ToNativePointer() { return (product.subsystem.reporting.HipsDetectReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as HipsDetectReport;
			if(cs == null)
				return false;
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 450885067)]
    public partial class HipsReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsReport* ToNativePointer() { return (product.subsystem.reporting.HipsReport*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as HipsReport;
			if(cs == null)
				return false;
            // HipsReportByDetectName and HipsReportByScan derive from this class and pass its
            // as-cast. Comparing a HipsReport with one of them checks only HipsResultType, Action
            // and the base fields, so the result can differ with the order of the operands.
            var ret = base.Equals(cs) && 
			HipsResultType == cs.HipsResultType && 
			Action == cs.Action;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    [NativeStructInfo(Id = 1105363627)]
    public partial class HipsReportByDetectName : HipsReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsReportByDetectName* ToNativePointer() { return (product.subsystem.reporting.HipsReportByDetectName*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as HipsReportByDetectName;
			if(cs == null)
				return false;
            // Adds ResourceGroupName on top of the HipsReport comparison.
            var ret = base.Equals(cs) && 
			ResourceGroupName == cs.ResourceGroupName;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


    /// <summary>
    /// Adds no fields to HipsReport, so two instances are equal whenever their HipsReport fields
    /// are.
    /// </summary>
    [NativeStructInfo(Id = 3593008581)]
    public class HipsReportByScan : HipsReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsReportByScan* ToNativePointer() { return (product.subsystem.reporting.HipsReportByScan*)GetNativeValue(); }

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			var cs = obj as HipsReportByScan;
			if(cs == null)
				return false;
            // Delegates fully to HipsReport.Equals after the type check, which rejects a plain
            // HipsReport or a HipsReportByDetectName passed as obj.
            var ret = base.Equals(cs);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return ret;
		}
	};


};
#endregion Structs 
#pragma warning restore 1591
