/*
 * Lets assemblies loaded in another load context resolve missing dependencies from the context
 * that holds this code, and loads DLLs by path next to a given assembly.
 * MapResolvingToCurrentContext records a context-to-context mapping in a shared static dictionary
 * and hooks that context's Resolving event. When a load fails there, OnResolving looks up the
 * mapping and loads the requested name into the mapped context. Each step is traced with the
 * managed thread id.
 */
namespace NorveVia.UI.Common.Extensions;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.Loader;

public static class AssemblyLoadContextExtensions
{
    private const string DllExt = ".dll";

    public static void MapResolvingToCurrentContext(this AssemblyLoadContext context)
    {
        var ourContext = AssemblyLoadContext.GetLoadContext(Assembly.GetExecutingAssembly());
        // When called on this code's own context, no mapping is made, since that context would
        // only map to itself.
        if (ourContext != context)
        {
            ContextMappings[context] = ourContext;
            // Removing before adding keeps repeated calls from subscribing the handler twice,
            // while the mapping entry is simply overwritten.
            context.Resolving -= OnResolving;
            context.Resolving += OnResolving;
        }
    }

    public static Assembly LoadAdjacentAssembly(this Assembly executingAssembly, string assemblyName)
    {
        Trace("Load adjacent assembly " + assemblyName);

        // Example: "Foo" becomes "Foo.dll", and "Foo.DLL" is left as is because the check ignores
        // case.
        if (!assemblyName.EndsWith(DllExt, StringComparison.OrdinalIgnoreCase))
        {
            assemblyName += DllExt;
        }

        string assemblyPath;
        if (Path.IsPathFullyQualified(assemblyName))
        {
            assemblyPath = assemblyName;
        }
        else
        {
            // A relative name is joined to the directory of the given assembly's file, so
            // "Foo.dll" is looked for beside it and loaded into that assembly's own context.
            var binPath = Path.GetDirectoryName(executingAssembly.Location);
            assemblyPath = Path.Join(binPath, assemblyName);
        }

        Trace("Load from assembly path " + assemblyPath);
        return AssemblyLoadContext.GetLoadContext(executingAssembly).LoadFromAssemblyPath(assemblyPath);
    }

    private static readonly ConcurrentDictionary<string, object> stackCount = new();
    private static readonly ConcurrentDictionary<AssemblyLoadContext, AssemblyLoadContext> ContextMappings = new();
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.AssemblyLoad);

    private static Assembly? OnResolving(AssemblyLoadContext context, AssemblyName assemblyName)
    {
        Trace($"Resolving ( Context: {context.Name}, assemblyName: {assemblyName.FullName} )");
        if (!ContextMappings.TryGetValue(context, out var mapToContext))
        {
            Trace("Context not registered");
            return null;
        }

        // A full name that was already requested returns null unless the target context already
        // holds an assembly of the same simple name. Entries in stackCount are never removed, so
        // this stays true for the life of the process.
        if (!mapToContext.Assemblies.Any(q => q.GetName().Name == assemblyName.Name)
         && stackCount.TryGetValue(assemblyName.FullName, out _))
        {
            Trace("Stack overflow prevention, return null");
            return null;
        }
        else
        {
            stackCount[assemblyName.FullName] = new object();
        }

        var result = mapToContext.LoadFromAssemblyName(assemblyName);
        Trace("Resolved " + result?.FullName);
        return result;
    }

    private static void Trace(string str)
    {
        Tracer.TraceInformation($"{Thread.CurrentThread.ManagedThreadId} {str}");
    }
}
