using System.Reflection;
using Rennolor.Core;
using Rennolor.Runtime;

namespace Rennolor.Tests;

/// <summary>Runs every case of the classes named *Tests, a line each, then the closing count.</summary>
public class Suite : Script
{
    public override async void OnStart()
    {
        int passed = 0, failed = 0;
        var cases = typeof(Suite).Assembly.GetTypes()
            .Where(type => type.Name.EndsWith("Tests"))
            .OrderBy(type => type.MetadataToken)
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static).OrderBy(method => method.MetadataToken));
        foreach (var method in cases)
        {
            var name = method.DeclaringType!.Name + "." + method.Name;
            try
            {
                if (method.Invoke(null, null) is Task task) await task;
                passed++;
                Log.Info("ok " + name);
            }
            catch (Exception error)
            {
                failed++;
                Log.Error($"FAIL {name}: {(error is TargetInvocationException { InnerException: { } inner } ? inner : error)}");
            }
        }
        Log.Info($"{passed} passed, {failed} failed");
    }
}

/// <summary>Hands the host a callback, for the host-side tests of Stop.</summary>
public class Handover : Script
{
    public override void OnStart() => Events.Listen("ping", new Func<string, string>(name => $"pong {name} from {Current.Id}"));
}

/// <summary>Not started: abstract.</summary>
public abstract class Unstarted : Script
{
    public override void OnStart() => throw new InvalidOperationException("an abstract script was started");
}

/// <summary>Not started: not public.</summary>
internal class Hidden : Script
{
    public override void OnStart() => throw new InvalidOperationException("a non-public script was started");
}

/// <summary>The checks the cases make.</summary>
public static class Check
{
    public static void Equal<T>(T expected, T actual)
    {
        if (!EqualityComparer<T>.Default.Equals(expected, actual)) throw new Exception($"expected <{expected}>, got <{actual}>");
    }

    public static void True(bool condition, string what)
    {
        if (!condition) throw new Exception("not true: " + what);
    }

    public static T Throws<T>(Action action) where T : Exception
    {
        try
        {
            action();
        }
        catch (T error)
        {
            return error;
        }
        throw new Exception("expected " + typeof(T).Name);
    }

    public static async Task<T> ThrowsAsync<T>(Func<Task> action) where T : Exception
    {
        try
        {
            await action();
        }
        catch (T error)
        {
            return error;
        }
        throw new Exception("expected " + typeof(T).Name);
    }

    /// <summary>Waits for a task, failing after a while instead of hanging the suite.</summary>
    public static async Task<T> Soon<T>(Task<T> task)
    {
        var late = new TaskCompletionSource();
        var timer = Timers.SetTimeout(new Action(() => late.TrySetResult()), 2000);
        var first = await Task.WhenAny(task, late.Task);
        // Cleared, so that no timer of this resource is left to fire after the host stops it.
        Timers.ClearTimeout(timer);
        if (first != task) throw new Exception("timed out");
        return await task;
    }
}

/// <summary>A member planted on a host object: it records the arguments of each call and gives
/// <c>answer</c> (through a promise when the answer is a task).</summary>
public sealed class Planted
{
    public List<JsValue[]> Calls { get; } = new();

    /// <summary>The arguments of the last call.</summary>
    public JsValue[] Args => Calls.Count > 0 ? Calls[^1] : throw new Exception("the planted member was not called");

    public static Planted On(object target, string member, object? answer = null)
    {
        var planted = new Planted();
        Delegate function = answer is Task task
            ? new Func<JsValue, JsValue, JsValue, JsValue, JsValue, JsValue, Task<object?>>(async (a, b, c, d, e, f) => { planted.Calls.Add([a, b, c, d, e, f]); await task; return task.GetType().GetProperty("Result")?.GetValue(task); })
            : new Func<JsValue, JsValue, JsValue, JsValue, JsValue, JsValue, object?>((a, b, c, d, e, f) => { planted.Calls.Add([a, b, c, d, e, f]); return answer; });
        new JsValue(target is JsObject wrapper ? wrapper.Handle : target).Set(member, function);
        return planted;
    }
}
