using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;

namespace Rennolor.Runtime;

/// The C# side of callbacks: handing a C# function to JavaScript as a real function, and carrying out the calls it makes
public static partial class Callbacks
{
    /// <summary>
    /// The resource that was current when the function was handed over; calls run as that resource,
    /// and Forget drops the entry by it.
    /// </summary>
    private sealed record Entry(int Resource, Delegate Function);

    /// <summary>
    /// Ids handed to JavaScript; an entry leaves only when its resource is stopped.
    /// </summary>
    private static readonly Dictionary<int, Entry> ById = new();

    // The JavaScript function made for each C# function, so one function is only ever handed over as one JavaScript function
    private static readonly ConditionalWeakTable<Delegate, JSObject> Functions = new();

    // 0 is never handed out
    private static int nextId = 1;

    /// The JavaScript function that calls `function` - made once per function and reused after that
    internal static JSObject ToFunction(Delegate function)
    {
        // ConditionalWeakTable matches keys by reference, so a new delegate for the same method
        // still gets a new id and JavaScript function.
        if (Functions.TryGetValue(function, out var existing)) return existing;

        var id = nextId++;
        var owner = Current.Id;
        ById[id] = new Entry(owner, function);
        // Tells the bridge whether the function returns a Task, including Task<T>.
        var result = Bridge.Callback(owner, id, typeof(Task).IsAssignableFrom(function.Method.ReturnType));
        Functions.Add(function, result);
        return result;
    }

    internal static void Forget(int resource)
    {
        // The ids are gathered first because removing from a Dictionary while enumerating it
        // throws.
        var removed = new List<int>();
        foreach (var (id, entry) in ById)
        {
            if (entry.Resource == resource) removed.Add(id);
        }
        foreach (var id in removed) ById.Remove(id);
    }

    /// Called from JavaScript with what the caller handed over, and returns what it read back - an exception thrown here comes back as the caller's `catch`
    [JSExport]
    [return: JSMarshalAs<JSType.Any>]
    internal static object? Dispatch(int id, [JSMarshalAs<JSType.Array<JSType.Any>>] object?[] args)
    {
        var entry = Find(id);
        // The caller's resource is restored afterwards, because a call may arrive while another
        // resource's code is running.
        var previous = Current.Id;
        Current.Id = entry.Resource;
        try
        {
            return Values.ToJs(Invoke(entry.Function, args));
        }
        finally
        {
            Current.Id = previous;
        }
    }

    [JSExport]
    [return: JSMarshalAs<JSType.Promise<JSType.Any>>]
    internal static async Task<object?> DispatchAsync(int id, [JSMarshalAs<JSType.Array<JSType.Any>>] object?[] args)
    {
        var entry = Find(id);
        // No restore is needed: an AsyncLocal change made inside an async method does not flow
        // back to its caller.
        Current.Id = entry.Resource;
        var task = (Task)Invoke(entry.Function, args);
        await task;
        var type = task.GetType();
        if (!type.IsGenericType) return null;
        var result = type.GetProperty("Result")!;
        // An async method declared as Task can still have a runtime type Task<VoidTaskResult>.
        // That type is internal, so it is matched by name and yields null.
        return result.PropertyType.Name == "VoidTaskResult" ? null : Values.ToJs(result.GetValue(task));
    }

    private static Entry Find(int id)
    {
        if (!ById.TryGetValue(id, out var entry)) throw new InvalidOperationException("The C# function is gone (its resource stopped)");
        return entry;
    }

    private static object? Invoke(Delegate function, object?[] args)
    {
        var parameters = function.Method.GetParameters();
        var values = new object?[parameters.Length];
        for (var i = 0; i < parameters.Length; i++)
        {
            // Missing arguments arrive as null, which becomes the default for value types; extra
            // arguments are ignored.
            object? raw = i < args.Length ? args[i] : null;
            values[i] = Values.FromJs(raw, parameters[i].ParameterType);
        }
        try
        {
            return function.DynamicInvoke(values);
        }
        catch (System.Reflection.TargetInvocationException wrapped) when (wrapped.InnerException is not null)
        {
            // Rethrows the handler's own exception with its stack, so JavaScript never sees
            // TargetInvocationException.
            ExceptionDispatchInfo.Capture(wrapped.InnerException).Throw();
            // Never reached; it only ends the path for the compiler.
            throw;
        }
    }
}
