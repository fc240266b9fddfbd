namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	public partial class ActivationContext
	{
		/// <summary>
		/// Proxy for "startup_scenario_type" refer to native developer documentation
		/// </summary>
		public unsafe StartupScenarioType StartupScenarioType
		{
			get { var __ret = (StartupScenarioType)GetNativeActivationContextPointer()->startup_scenario_type; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeActivationContextPointer()->startup_scenario_type = (uint)value; System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "activation_scenario_flags" refer to native developer documentation
		/// </summary>
		public unsafe ActivationScenarioFlags ActivationScenarioFlags
		{
			get { var __ret = (ActivationScenarioFlags)GetNativeActivationContextPointer()->activation_scenario_flags; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeActivationContextPointer()->activation_scenario_flags = (uint)value; System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "scenario" refer to native developer documentation
		/// </summary>
		public unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType Scenario
		{
			get { var __ret = (NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType)GetNativeActivationContextPointer()->scenario; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeActivationContextPointer()->scenario = (uint)value; System.GC.KeepAlive(this); }
		}
	}
}
