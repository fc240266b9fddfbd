namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// Tracers of a trace component name, such as <c>CoreTraceComponents.Ipm.Get()</c>.
    /// </summary>
    public static class ComponentTracerExtensions
    {
        public static ComponentTracer Get(this string component) => ComponentTracer.Get(component);

        /// <summary>
        /// The component's tracer for the given owner instance.
        /// </summary>
        public static ComponentTracer Get(this string component, object owner) => ComponentTracer.Get(component, owner);
    }
}
