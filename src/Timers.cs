using System;
using System.Threading.Tasks;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>
/// JavaScript timers with C# callbacks. The handles are the JavaScript timer values.
/// </summary>
public static class Timers
{
    /// <summary>Run once after the delay; returns a handle for ClearTimeout.</summary>
    public static JsValue SetTimeout(Delegate callback, double milliseconds) => Run("setTimeout", callback, milliseconds);

    /// <summary>Run repeatedly; returns a handle for ClearInterval.</summary>
    public static JsValue SetInterval(Delegate callback, double milliseconds) => Run("setInterval", callback, milliseconds);

    /// <summary>Cancel a timer.</summary>
    public static void ClearTimeout(JsValue handle) => Clear("clearTimeout", handle);

    /// <inheritdoc cref="ClearTimeout"/>
    public static void ClearInterval(JsValue handle) => Clear("clearInterval", handle);

    /// <summary>A task that completes after the delay.</summary>
    public static Task Delay(double milliseconds)
    {
        var done = new TaskCompletionSource();
        // The timer handle is dropped, so this delay cannot be cancelled. TrySetResult never
        // throws if the task is already complete.
        SetTimeout(new Action(() => done.TrySetResult()), milliseconds);
        return done.Task;
    }

    /// <summary>
    /// The delay is passed straight through. A missing global throws here before the callback is
    /// converted.
    /// </summary>
    private static JsValue Run(string name, Delegate callback, double milliseconds) =>
        new JsValue(Bridge.Call(Bridge.Global(name) ?? throw new InvalidOperationException(name + " is not on this side"), Values.ToJs(callback), milliseconds));

    /// <summary>
    /// The handle's raw value is passed back unchanged, so it must be the value Run returned.
    /// </summary>
    private static void Clear(string name, JsValue handle) => Bridge.Call(Bridge.Global(name), handle.Raw);
}
