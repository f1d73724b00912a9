using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>
/// Base for typed wrappers over a JavaScript object. A wrapper holds the JS object and reaches its members by name.
///
/// <para><code>
/// public class Buffer : JsObject
/// {
///     public Buffer(JSObject handle) : base(handle) { }
///     public int Get(int index) =&gt; CallMember&lt;int&gt;("at", index);
/// }
/// </code></para>
/// </summary>
public abstract class JsObject
{
    /// <summary>
    /// Constructors are cached per wrapper type on the first Wrap and never cleared, so the cache
    /// grows only with the number of distinct wrapper types.
    /// </summary>
    private static readonly Dictionary<Type, ConstructorInfo> Constructors = new Dictionary<Type, ConstructorInfo>();
    private static Dictionary<string, Type>? classes;

    /// <summary>The underlying JavaScript object.</summary>
    public JSObject Handle { get; }

    /// <summary>Adopt a JavaScript object.</summary>
    protected JsObject(JSObject handle) => Handle = handle;

    /// <summary>
    /// Maps a simple type name to a concrete wrapper subclass. It is built once on first use and
    /// covers this assembly only.
    /// </summary>
    private static Dictionary<string, Type> Classes()
    {
        if (classes == null)
        {
            classes = new Dictionary<string, Type>();
            // Keys are simple names, so of two subclasses sharing a Name, only the one enumerated
            // last is kept.
            foreach (Type type in typeof(JsObject).Assembly.GetTypes())
                if (type.IsSubclassOf(typeof(JsObject)) && !type.IsAbstract)
                    classes[type.Name] = type;
        }
        return classes;
    }

    /// <summary>
    /// Wrap a JavaScript object as a C# type, or as a wrapper subclass of it whose name matches the object's
    /// JavaScript class.
    /// </summary>
    /// <param name="type">The C# type to build.</param>
    /// <param name="handle">The JavaScript object to wrap.</param>
    public static object Wrap(Type type, JSObject handle)
    {
        // The object's own class may name a more derived wrapper than the requested type.
        if (Classes().TryGetValue(Bridge.ClassName(handle), out Type? known) && known != type && type.IsAssignableFrom(known))
            type = known;

        if (!Constructors.TryGetValue(type, out ConstructorInfo? constructor))
        {
            // The constructor may have any visibility but must take exactly one JSObject. A type
            // without one throws here and is not cached, so every later Wrap of that type looks it
            // up again.
            constructor = type.GetConstructor(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                new[] { typeof(JSObject) })
                ?? throw new InvalidOperationException(type.Name + " cannot wrap a JavaScript object");
            Constructors[type] = constructor;
        }
        // Every call builds a new wrapper. Two wrappers of one object are equal by == and Equals
        // but are never the same reference.
        return constructor.Invoke(new object[] { handle });
    }

    /// <summary>Wrap a JavaScript object as a C# type.</summary>
    public static T Wrap<T>(JSObject handle) where T : JsObject => (T)Wrap(typeof(T), handle);

    /// <summary>Read a member as a C# type.</summary>
    protected T GetMember<T>(string name) => Values.FromJs<T>(Bridge.Get(Handle, name));

    /// <summary>Write a member from its C# value.</summary>
    protected void SetMember(string name, object? value) => Bridge.Set(Handle, name, Values.ToJs(value));

    /// <summary>Call a JavaScript method.</summary>
    protected T CallMember<T>(string name, params object?[]? args) =>
        Values.FromJs<T>(Bridge.Invoke(Handle, name, Values.ToJsArguments(args)));

    /// <inheritdoc cref="CallMember{T}(string, object?[])"/>
    protected void CallMember(string name, params object?[]? args) =>
        Bridge.Invoke(Handle, name, Values.ToJsArguments(args));

    /// <summary>The underlying JavaScript object, as a dynamic value that further members can be read from.</summary>
    public JsValue AsValue() => new JsValue(Handle);

    /// <inheritdoc/>
    public override bool Equals(object? other) => other is JsObject js && Bridge.Same(Handle, js.Handle);
    /// <inheritdoc/>
    public override int GetHashCode() => typeof(JsObject).GetHashCode();
    /// <inheritdoc/>
    public override string ToString() => Bridge.Text(Handle);

    /// <summary>True when both wrappers are the same JavaScript object.</summary>
    public static bool operator ==(JsObject? a, JsObject? b) => a is null || b is null ? a is null && b is null : a.Equals(b);
    /// <summary>True when the two wrappers are not the same JavaScript object.</summary>
    public static bool operator !=(JsObject? a, JsObject? b) => !(a == b);
}
