namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides information for process interrupted installation:<br/>
    /// is process interrupted or not. In case when installation was not completed in last time
    /// and information about installation already exists in database this module provides
    /// index of the first window should be shown to the user. In new installation
    /// this index will shows that setup should be done from the very beginning
    /// </summary>
    internal class InitModeFirstWindowInfoProxy : BaseProxy,  IInitModeFirstWindowInfo
    {
        /// <summary>
        /// Adds nothing to BaseProxy apart from the constructor.
        /// </summary>
        unsafe internal InitModeFirstWindowInfoProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IInitModeFirstWindowInfo.IsFirstWindowShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IInitModeFirstWindowInfo.SetFirstWindowShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
