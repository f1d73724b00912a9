using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>
/// Access to the runtime's entries: every call names a domain and an entry by string, and the call reaches the
/// JavaScript object those names resolve to.
/// </summary>
public static class Sdk
{
    /// <summary>
    /// Resolved paths, keyed by the resource id and the path, so that all paths under a resource can be dropped
    /// together.
    /// </summary>
    private static readonly Dictionary<string, object?> Paths = new Dictionary<string, object?>();

    /// <summary>
    /// Drops every resolved path for one resource id, so the next At under that id resolves again
    /// from the root.
    /// </summary>
    internal static void Forget(int resource)
    {
        // The colon closes the id, so forgetting 1 keeps the keys of 12, since "1:" does not
        // prefix "12:".
        string prefix = resource + ":";
        // Keys are collected first because removing from a Dictionary while enumerating its Keys
        // throws.
        var doomed = new List<string>();
        foreach (string key in Paths.Keys)
            if (key.StartsWith(prefix, System.StringComparison.Ordinal))
                doomed.Add(key);
        foreach (string key in doomed)
            Paths.Remove(key);
    }

    /// <summary>
    /// Resolve a path under the current runtime, and keep the JavaScript object it names. The runtime id is part
    /// of the key, so each runtime resolves its own paths.
    /// </summary>
    public static object At(string domain, string name)
    {
        // For example, runtime 3 with domain "ui" and name "panel" gives "3:ui.panel", which
        // Forget(3) matches by its "3:" prefix.
        string key = Runtime.Current.Id.ToString() + ":" + domain + "." + name;
        // A missing domain or entry throws and caches nothing, so a later call looks it up again.
        // A found entry is kept even if the host replaces it afterwards; Live reads it afresh.
        if (!Paths.TryGetValue(key, out object? value))
            Paths[key] = value = Bridge.Get(Bridge.Get(Bridge.Root(), domain) ?? throw new System.InvalidOperationException($"rennolor.{domain} is not on this side"), name) ?? throw new System.InvalidOperationException($"rennolor.{domain}.{name} is not on this side");
        // A cached value was checked for null before it was stored.
        return value!;
    }

    /// <summary>Call a method of a domain entry, returning its value across as a C# type.</summary>
    public static T Call<T>(string domain, string name, string member, params object?[]? args) =>
        Values.FromJs<T>(Bridge.Invoke(At(domain, name), member, Values.ToJsArguments(args)));

    /// <inheritdoc cref="Call{T}(string, string, string, object?[])"/>
    public static void Call(string domain, string name, string member, params object?[]? args) =>
        Bridge.Invoke(At(domain, name), member, Values.ToJsArguments(args));

    /// <summary>Read a property of a domain entry as a C# type.</summary>
    public static T Get<T>(string domain, string name, string member) => Values.FromJs<T>(Bridge.Get(At(domain, name), member));

    /// <summary>Write a property of a domain entry from a C# value.</summary>
    public static void Set(string domain, string name, string member, object? value) =>
        Bridge.Set(At(domain, name), member, Values.ToJs(value));

    /// <summary>
    /// Construct a domain entry with <c>new</c>.
    /// </summary>
    public static JSObject Construct(string domain, string name, params object?[]? args) =>
        (JSObject)Bridge.Construct(At(domain, name), Values.ToJsArguments(args))!;

    /// <summary>An entry read afresh on every call rather than from the resolved paths.</summary>
    public static T Live<T>(string domain, string name) => Values.FromJs<T>(Bridge.Get(Bridge.Get(Bridge.Root(), domain), name));

    /// <summary>
    /// JavaScript undefined, read once from the runtime's global and then kept.
    /// </summary>
    public static object Undefined => undefinedValue ??= Bridge.Global("__rennolor_undefined")!;
    /// <summary>
    /// Unlike Paths, this is not keyed by runtime id, so once filled it is shared by every runtime.
    /// </summary>
    private static object? undefinedValue;

    /// <summary>
    /// Hand a Nullable to a JavaScript parameter: undefined when it is null, the JavaScript default marker. A null
    /// C# reference is a JavaScript null, which would bind.
    /// </summary>
    public static object? Optional(object? value) => value ?? Undefined;

    /// <summary>JavaScript null, for a place where undefined would mean something else.</summary>
    public static object? Null { get; } = default(JsValue);
}
