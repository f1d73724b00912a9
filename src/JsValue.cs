using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>
/// A JavaScript value of unknown shape, read by property name or index.
///
/// <para><code>
/// JsValue rows = result["rows"];
/// for (int i = 0; i &lt; rows.Length; i++)
///     Log.Info(rows[i]["value"].AsInt());
/// </code></para>
/// </summary>
public readonly struct JsValue : IEnumerable<JsValue>
{
    /// <summary>The marshaled value itself.</summary>
    public object? Raw { get; }

    /// <param name="raw">The marshaled value.</param>
    public JsValue(object? raw) => Raw = raw;

    /// <summary>True when there is no value.</summary>
    public bool IsNull => Raw is null;
    /// <summary>True when the value is an array.</summary>
    public bool IsArray => Bridge.IsArray(Raw);
    /// <summary>The JavaScript typeof tag: "string", "number", "boolean", "bigint", "undefined", "object", "function".</summary>
    public string Type => Bridge.TypeOf(Raw);

    /// <summary>Read a JavaScript property by name.</summary>
    public JsValue this[string name]
    {
        // Reading from a primitive or null gives an empty value instead of throwing, so chains
        // like v["a"]["b"] stay null-safe. Only writes need an object.
        get => Raw is JSObject js ? new JsValue(Bridge.Get(js, name)) : default;
        // Writing to a non-object throws through Object().
        set => Bridge.Set(Object(), name, Values.ToJs(value));
    }

    /// <summary>Read an array element by index.</summary>
    public JsValue this[int index]
    {
        // As with names, indexing a non-object reads as an empty value.
        get => Raw is JSObject js ? new JsValue(Bridge.At(js, index)) : default;
        // JavaScript array indices are property names. The invariant culture keeps the text plain,
        // so -1 writes "-1" whatever the current culture.
        set => Bridge.Set(Object(), index.ToString(CultureInfo.InvariantCulture), Values.ToJs(value));
    }

    /// <summary>Write a property from a C# value.</summary>
    public void Set(string name, object? value) => Bridge.Set(Object(), name, Values.ToJs(value));

    /// <summary>
    /// Shared check for every write, because only a JSObject has properties to set.
    /// </summary>
    private JSObject Object() => Raw as JSObject ?? throw new InvalidOperationException("Not an object");

    /// <summary>The length of an object, or 0 when the value is not an object.</summary>
    public int Length => Raw is JSObject js ? Bridge.Length(js) : 0;

    /// <summary>The object's own property names. Empty for primitives.</summary>
    public IReadOnlyList<string> Keys => Raw is JSObject js ? Bridge.Keys(js) : System.Array.Empty<string>();

    /// <summary>Call a JavaScript method, with C# arguments converted to JavaScript shapes.</summary>
    public JsValue Call(string method, params object?[]? args) =>
        new JsValue(Bridge.Invoke(Raw as JSObject ?? throw new InvalidOperationException("Not an object"), method, Values.ToJsArguments(args)));

    /// <summary>True when both values are the same JavaScript object.</summary>
    public bool Is(JsValue other) => Bridge.Same(Raw, other.Raw);
    /// <summary>Invoke the value as a JavaScript function, with C# arguments converted to JavaScript shapes.</summary>
    public JsValue Invoke(params object?[]? args) =>
        new JsValue(Bridge.Call(Raw ?? throw new InvalidOperationException("Not a function"), Values.ToJsArguments(args)));

    /// <summary>The underlying value as a C# type.</summary>
    public T As<T>() => Values.FromJs<T>(Raw);

    /// <summary>The string, or null when the value is null.</summary>
    public string? AsString() => IsNull ? null : As<string>();
    /// <summary>The number.</summary>
    public double AsNumber() => As<double>();
    /// <summary>The number as an integer.</summary>
    public int AsInt() => As<int>();
    /// <summary>The boolean.</summary>
    public bool AsBool() => As<bool>();

    /// <summary>The value as JSON text.</summary>
    public string ToJson() => Bridge.JsonStringify(Raw);

    /// <summary>Parse JSON text into a value.</summary>
    public static JsValue FromJson(string json) => new JsValue(Bridge.JsonParse(json));

    /// <inheritdoc/>
    public override string ToString() => IsNull ? "null" : Bridge.Text(Raw);

    /// <summary>Enumerate an array's elements; nothing for any other value.</summary>
    public IEnumerator<JsValue> GetEnumerator()
    {
        // Length is read once, so elements appended during enumeration are not visited. A
        // non-object gives 0 and an empty loop.
        int length = Length;
        // Each element is a fresh read through the indexer, not a snapshot.
        for (int i = 0; i < length; i++) yield return this[i];
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>Read a JavaScript value as a number.</summary>
    public static implicit operator double(JsValue value) => value.AsNumber();
    /// <summary>Read a JavaScript value as a boolean, with null read as false.</summary>
    public static implicit operator bool(JsValue value) => !value.IsNull && value.AsBool();
}
