using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

namespace Rennolor.Runtime;

/// The lifecycle of one resource's assemblies - each resource loads into its own collectible context
public static class Hosting
{
    /// <summary>
    /// One context per resource id, made on the first Load and dropped by Stop.
    /// </summary>
    private static readonly Dictionary<int, AssemblyLoadContext> Contexts = new();
    private static bool installed;

    /// Once, before any resource's code runs - the streams `System.Console` writes to are replaced with one `LogWriter`
    public static void Install()
    {
        // Later calls do nothing, so only one writer is ever installed.
        if (installed) return;
        installed = true;
        var writer = new LogWriter();
        Console.SetOut(writer);
        Console.SetError(writer);
    }

    /// `bytes` are an assembly, exactly as the resource's build left it - returns the assembly as loaded, with nothing installed or run
    public static Assembly Load(int resource, byte[] bytes)
    {
        // All of a resource's assemblies share one context and are unloaded together.
        if (!Contexts.TryGetValue(resource, out var context))
        {
            context = new AssemblyLoadContext("rennolor-resource-" + resource, isCollectible: true);
            Contexts[resource] = context;
        }
        using var stream = new MemoryStream(bytes);
        return context.LoadFromStream(stream);
    }

    /// Starts every public, non-abstract class that derives from `Rennolor.Script` in the resource's assemblies, and returns their names
    public static IReadOnlyList<string> StartScripts(int resource)
    {
        if (!Contexts.TryGetValue(resource, out var context)) throw new InvalidOperationException("The resource has no assemblies");

        // Metadata-token order starts scripts in declaration order within each assembly.
        var classes = context.Assemblies
            .SelectMany(assembly => assembly.GetTypes().OrderBy(type => type.MetadataToken))
            .Where(type => type.IsPublic && !type.IsAbstract && typeof(Script).IsAssignableFrom(type))
            .ToList();
        if (classes.Count == 0) throw new InvalidOperationException("The resource's assemblies have no public class deriving from Rennolor.Script");

        var started = new List<string>();
        // Set before construction, so constructors, OnStart and the callbacks they hand out belong
        // to this resource.
        Current.Id = resource;
        foreach (var type in classes)
        {
            Script script;
            try
            {
                script = (Script)Activator.CreateInstance(type)!;
            }
            catch (TargetInvocationException wrapped) when (wrapped.InnerException is not null)
            {
                // Unwrapped so the caller sees the constructor's own exception type and stack trace.
                ExceptionDispatchInfo.Throw(wrapped.InnerException);
                throw;
            }
            // A throw here ends the loop: earlier scripts stay started, and later ones never
            // start.
            script.OnStart();
            started.Add(type.FullName!);
        }
        return started;
    }

    public static void Stop(int resource)
    {
        // Callbacks and Sdk entries are dropped even when the resource has no context. Unloading
        // only completes once nothing references the assemblies.
        Callbacks.Forget(resource);
        Sdk.Forget(resource);
        if (Contexts.Remove(resource, out var context)) context.Unload();
    }
}
