namespace NorveVia.UI.Core.Extensions;

using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

/// <summary>
/// Extensions for assemly load context
/// </summary>
public static class AssemblyLoadContextExtensions
{
    /// <summary>
    /// Extension for resolving currently loaded assemblies
    /// </summary>
    public static void MapResolvingToCurrentContext(this AssemblyLoadContext context)
    {
        // The context this library itself was loaded into becomes the fallback for any other
        // context that cannot find an assembly.
        Assembly assembly = Assembly.GetExecutingAssembly();
        AssemblyLoadContext executingContext = AssemblyLoadContext.GetLoadContext(assembly);

        // Mapping a context to itself would make OnResolving ask the same context again, so that
        // case is skipped.
        if (executingContext != context)
        {
            // A later call for the same context overwrites the earlier target; the dictionary
            // keeps one target per context.
            _ = ContextMappings[context] = executingContext;

            context.Resolving -= OnResolving; // avoid doubling if called multiple times
            context.Resolving += OnResolving;
        }
    }

    /// <summary>
    /// Same meaning as a <see cref="Assembly.LoadFile(string)"/> but uses AssemblyLoadContext.
    /// </summary>
    public static Assembly LoadAdjacentAssembly(this Assembly executingAssembly, string assemblyName)
    {
        Trace("Load adjacent assembly " + assemblyName);

        // Names passed without an extension get ".dll" added, so "Foo" and "Foo.dll" load the same
        // file.
        if (!assemblyName.EndsWith(DllExt, StringComparison.OrdinalIgnoreCase))
        {
            assemblyName += DllExt;
        }

        string assemblyPath;

        // A fully qualified path is used as given; any other name is taken relative to the
        // directory of the assembly passed in, not the working directory.
        if (Path.IsPathFullyQualified(assemblyName))
        {
            assemblyPath = assemblyName;
        }
        else
        {
            string baseAssemblyPath = Path.GetDirectoryName(executingAssembly.Location);
            assemblyPath = Path.Join(baseAssemblyPath, assemblyName);
        }

        Trace("Load from assembly path " + assemblyPath);
        // The assembly goes into the same load context as the one passed in, so types it shares
        // with that assembly keep one identity.
        return AssemblyLoadContext.GetLoadContext(executingAssembly).LoadFromAssemblyPath(assemblyPath);
    }

    private const string DllExt = ".dll";

    private static Assembly OnResolving(AssemblyLoadContext context, AssemblyName assemblyName)
    {
        Trace($"Resolving ( Context: {context.Name}, assemblyName: {assemblyName.FullName} )");

        // Resolving may fire for contexts this class never mapped; returning null lets the runtime
        // try other handlers or fail.
        if (!ContextMappings.TryGetValue(context, out var targetContext))
        {
            Trace("Context not registered");
            return null;
        }

        // don't allow resolving if we already loaded this assembly into target context because it's useless
        if (!targetContext.Assemblies.Any(q => q.GetName().Name == assemblyName.Name))
        {
            // stackoverflow prevention, if assembly is not present at all in target context
            // and we are trying to reload it again, it might lead to a stack overflow if something wrong in the assembly
            if (stackCount.TryGetValue(assemblyName.FullName, out _))
            {
                Trace("Stack overflow prevention, return null");
                return null;
            }
        }

        // The name is recorded before loading, so a nested Resolving for the same full name while
        // the load runs returns null instead of recursing. Entries are never removed.
        stackCount[assemblyName.FullName] = new object();

        // Load failures here propagate to the caller of the original load rather than being
        // caught.
        Assembly result = targetContext.LoadFromAssemblyName(assemblyName);
        Trace("Resolved " + result?.FullName);
        return result;
    }

    /// <summary>
    /// Calls to this method are removed from builds that do not define TRACE, so the message
    /// strings are not even built there.
    /// </summary>
    [Conditional("TRACE")]
    private static void Trace(string str)
    {
        Tracer.TraceInformation(@$"{Thread.CurrentThread.ManagedThreadId} {str}");
    }

    private static readonly ConcurrentDictionary<string, object> stackCount = new();
    private static readonly ConcurrentDictionary<AssemblyLoadContext, AssemblyLoadContext> ContextMappings = new();
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.AssemblyLoad);
}
