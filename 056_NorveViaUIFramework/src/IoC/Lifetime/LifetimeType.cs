namespace NorveVia.UI.Framework.IoC.Lifetime
{
    /// <summary>
    /// How long the container keeps what it builds for a registration. Several members are other
    /// names of one lifetime, as the callers name them.
    /// </summary>
    public enum LifetimeType
    {
        /// <summary>A new instance on every resolve.</summary>
        Transient = 0,

        /// <summary>One instance for the registering container and all its children.</summary>
        Singleton = 1,

        /// <summary>One instance per container that resolves it: a child container builds its own.</summary>
        Hierarchical = 2,

        /// <summary>One instance per resolve call, shared by the whole object graph it builds.</summary>
        PerResolve = 3,

        /// <summary>One instance per thread.</summary>
        PerThread = 4,

        /// <summary>
        /// The container keeps only a weak reference: the instance lives as long as others hold it,
        /// and the next resolve after its collection builds a new one.
        /// </summary>
        Externally = 5,

        /// <summary>The same weak-reference lifetime as <see cref="Externally"/>.</summary>
        WeakSingleton = Externally,

        ByRequest = Singleton,
        Unknown = Transient,

        ContainerControlled = Singleton,
        Container = Singleton,
        Single = Singleton,
        Instance = Singleton,
        Keyed = Singleton,
        ComponentRoot = Singleton,
        PerApplication = Singleton,
        PerApplicationDomain = Singleton,

        HierarchicalLifetimeManager = Hierarchical,
        PerScope = Hierarchical,
        Scoped = Hierarchical,
        PerContainer = Hierarchical,
        Perceived = Hierarchical,

        PerGraph = PerResolve,

        External = Externally,
        ExternallyControlled = Externally,
        WeaklyReferenced = Externally,
    }
}
