using System;
using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;

namespace Rennolor.Runtime;

/// <summary>The typed boundary into the host. Each method is a top-level <c>[JSImport]</c> resolved
/// against the <c>rennolor</c> module.
///
/// <para>The wrappers below each add one job on top of the import they call: <c>Root</c>,
/// <c>Global</c> and <c>Log</c> pass the current instance's id; the
/// <see cref="Get"/>/<see cref="Set"/>/<see cref="Invoke"/>/<see cref="Call"/>/<see cref="Construct"/>
/// family turns a host failure into a <see cref="JsError"/>.</para></summary>
internal static partial class Bridge
{
    /// <summary>
    /// Every import in this class resolves against this one module name, so changing it moves all
    /// of them at once.
    /// </summary>
    private const string Module = "rennolor";

    /// <summary>Host root for this instance.</summary>
    [JSImport("root", Module)]
    private static partial JSObject RootOf(int resource);

    /// <summary>A host global for this instance.</summary>
    [JSImport("global", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? GlobalOf(int resource, string name);

    /// <summary>Appends one log line in the host's stream.</summary>
    [JSImport("log", Module)]
    private static partial void LogOf(int resource, string level, string text);

    /// <summary>Reads a JS property.</summary>
    [JSImport("get", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? GetRaw([JSMarshalAs<JSType.Any>] object target, string name);

    /// <summary>Writes a JS property.</summary>
    [JSImport("set", Module)]
    private static partial void SetRaw([JSMarshalAs<JSType.Any>] object target, string name, [JSMarshalAs<JSType.Any>] object? value);

    /// <summary>Calls a JS method on a target.</summary>
    [JSImport("invoke", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? InvokeRaw([JSMarshalAs<JSType.Any>] object target, string name, [JSMarshalAs<JSType.Array<JSType.Any>>] object?[]? args);

    /// <summary>Calls a JS function value.</summary>
    [JSImport("call", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? CallRaw([JSMarshalAs<JSType.Any>] object function, [JSMarshalAs<JSType.Array<JSType.Any>>] object?[]? args);

    /// <summary><c>new</c> on a JS value.</summary>
    [JSImport("construct", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? ConstructRaw([JSMarshalAs<JSType.Any>] object type, [JSMarshalAs<JSType.Array<JSType.Any>>] object?[]? args);

    /// <summary>The last host failure.</summary>
    [JSImport("lastError", Module)]
    [return: JSMarshalAs<JSType.Any>]
    private static partial object? LastError();

    /// <summary>Allocates a callback host-side, bound to a C# (resource, id) pair.</summary>
    [JSImport("callback", Module)]
    internal static partial JSObject Callback(int resource, int id, bool returnsTask);

    /// <summary>A fresh plain object, for building a shim.</summary>
    [JSImport("newObject", Module)]
    internal static partial JSObject NewObject();

    /// <summary>A fresh array.</summary>
    [JSImport("newArray", Module)]
    internal static partial JSObject NewArray([JSMarshalAs<JSType.Array<JSType.Any>>] object?[] items);

    /// <summary>Own keys of a host value.</summary>
    [JSImport("keys", Module)]
    internal static partial string[] Keys([JSMarshalAs<JSType.Any>] object? target);

    /// <summary>Whether a host value is an array.</summary>
    [JSImport("isArray", Module)]
    internal static partial bool IsArray([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>Whether a host value is a promise.</summary>
    [JSImport("isPromise", Module)]
    internal static partial bool IsPromise([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>A host array's length.</summary>
    [JSImport("length", Module)]
    internal static partial int Length([JSMarshalAs<JSType.Any>] object target);

    /// <summary><c>target[index]</c>.</summary>
    [JSImport("at", Module)]
    [return: JSMarshalAs<JSType.Any>]
    internal static partial object? At([JSMarshalAs<JSType.Any>] object target, int index);

    /// <summary><c>typeof</c> of a host value.</summary>
    [JSImport("typeOf", Module)]
    internal static partial string TypeOf([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>A host value's class name.</summary>
    [JSImport("className", Module)]
    internal static partial string ClassName([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>A value's <c>toString</c>.</summary>
    [JSImport("text", Module)]
    internal static partial string Text([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>Host-side identity comparison of two values.</summary>
    [JSImport("same", Module)]
    internal static partial bool Same([JSMarshalAs<JSType.Any>] object? a, [JSMarshalAs<JSType.Any>] object? b);

    /// <summary><c>JSON.parse</c>.</summary>
    [JSImport("jsonParse", Module)]
    [return: JSMarshalAs<JSType.Any>]
    internal static partial object? JsonParse(string text);

    /// <summary><c>JSON.stringify</c>.</summary>
    [JSImport("jsonStringify", Module)]
    internal static partial string JsonStringify([JSMarshalAs<JSType.Any>] object? value);

    /// <summary>The per-instance host root.</summary>
    internal static JSObject Root() => RootOf(Current.Id);

    /// <summary>A host global for the current instance.</summary>
    internal static object? Global(string name) => GlobalOf(Current.Id, name);

    /// <summary>Writes a log line through the host.</summary>
    internal static void Log(string level, string text) => LogOf(Current.Id, level, text);

    /// <summary>Reads a JS property of an object this SDK holds.</summary>
    internal static object? Get(object target, string name) => Guard(() => GetRaw(target, name));

    /// <summary>Writes a JS property.</summary>
    internal static void Set(object target, string name, object? value) => Guard(() => { SetRaw(target, name, value); return null; });

    /// <summary>Calls a JS method on <paramref name="target"/>.</summary>
    internal static object? Invoke(object target, string name, object?[]? args) => Guard(() => InvokeRaw(target, name, args));

    /// <summary>Calls a JS function value.</summary>
    internal static object? Call(object function, params object?[]? args) => Guard(() => CallRaw(function, args));

    /// <summary>Constructs a JS value with <c>new</c>.</summary>
    internal static object? Construct(object type, object?[]? args) => Guard(() => ConstructRaw(type, args));

    /// <summary>Awaits a host outcome: a <c>rennolorError</c> record is thrown as a <see cref="JsError"/>,
    /// a <c>rennolorValue</c> record is unwrapped, anything else is returned as it is.</summary>
    internal static async Task<object?> Settle(Task<object?> outcome)
    {
        // If the task itself faults, await rethrows that exception unchanged; only error records
        // become JsError.
        object? outcomeValue = await outcome;
        // The error key is tested before the value key, so a record holding both is thrown rather
        // than unwrapped.
        if (outcomeValue is JSObject errorRecord && errorRecord.HasProperty("rennolorError"))
        {
            // This read is raw, not guarded, so a failure while reading the record surfaces as a
            // JSException rather than a JsError.
            throw new JsError(new(GetRaw(errorRecord, "rennolorError")));
        }

        // A value record whose payload is undefined or null unwraps to null, the same result as a
        // bare null outcome.
        if (outcomeValue is JSObject valueRecord && valueRecord.HasProperty("rennolorValue"))
        {
            return GetRaw(valueRecord, "rennolorValue");
        }

        // Plain results, null, and objects holding neither key pass through untouched.
        return outcomeValue;
    }

    /// <summary>
    /// Only JSException is translated; any other exception from the call propagates as it is. Set
    /// passes a lambda returning null because this helper takes a Func.
    /// </summary>
    private static object? Guard(Func<object?> call)
    {
        try
        {
            return call();
        }
        catch (JSException)
        {
            // The JSException carries only a message, so the structured failure is read from the
            // host's record instead. It is read straight away in the catch, before any other call
            // into the host.
            throw new JsError(new(LastError()));
        }
    }
}
