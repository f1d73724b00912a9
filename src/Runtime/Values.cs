/*
 * Converts values in both directions across the JavaScript interop boundary. ToJs picks a shape
 * from the runtime type of a C# value, and FromJs picks a conversion from the declared target
 * type. Both call themselves for elements, entries and properties, so nested lists, dictionaries,
 * tasks and objects convert at every depth. Delegates become JavaScript functions, and JavaScript
 * promises become awaitable C# tasks.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Rennolor.Runtime;

/// The conversions between C# values and JavaScript ones
public static class Values
{
    /// <summary>
    /// These are the options for the JSON round trip that FromJs uses for plain object targets.
    /// Case-insensitive matching lets a JavaScript key such as "wallTop" fill a C# property named
    /// WallTop.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    /// A C# value as JavaScript sees it
    public static object? ToJs(object? value)
    {
        // The arms are tried in order. Strings and dictionaries are both enumerable, so they must
        // match before the list arm, and anything unmatched becomes a plain object. Numbers other
        // than double come out as doubles, so an int 5 becomes 5.0, and an enum comes out as its
        // member name.
        return value switch
        {
            null => null,
            string or bool or double => value,
            JsObject handle => handle.Handle,
            JsValue packed => packed.Raw,
            JSObject jsObject => jsObject,
            Delegate function => Callbacks.ToFunction(function),
            Task task => Outcome(task),
            Enum enumeration => enumeration.ToString(),
            IConvertible number when IsNumber(value) => number.ToDouble(null),
            IDictionary dictionary => DictionaryToJs(dictionary),
            IEnumerable list => ListToJs(list),
            _ => ObjectToJs(value)
        };
    }

    public static object?[] Concat(object?[] first, object?[] rest)
    {
        var result = new object?[first.Length + rest.Length];
        first.CopyTo(result, 0);
        rest.CopyTo(result, first.Length);
        return result;
    }

    public static object?[] ToJsArguments(object?[]? values)
    {
        // A lone null argument arrives as a null params array: it is one JavaScript null.
        values ??= new object?[] { null };
        var result = new object?[values.Length];
        for (var i = 0; i < values.Length; i++) result[i] = ToJs(values[i]);
        return result;
    }

    /// A JavaScript value as C# sees it, for a parameter the handler declared
    public static object? FromJs(object? raw, Type type)
    {
        // The checks run in order, and the first one that matches the target type decides the
        // conversion.
        if (type == typeof(void)) return null;
        if (Nullable.GetUnderlyingType(type) is { } nullable)
        {
            // A nullable target keeps null as null and otherwise converts to the underlying type,
            // so a raw 3.0 read as int? gives 3.
            return raw is null ? null : FromJs(raw, nullable);
        }
        if (type == typeof(JsValue)) return new JsValue(raw);
        if (type == typeof(object)) return raw is JSObject ? new JsValue(raw) : raw;
        // A missing or null value gives the type's default, so int becomes 0 and bool becomes
        // false; a task type goes on below, where it counts as already finished.
        if (raw is null && !typeof(Task).IsAssignableFrom(type)) return type.IsValueType ? Activator.CreateInstance(type) : null;
        if (type == typeof(string)) return raw as string ?? Bridge.Text(raw);
        if (type == typeof(bool)) return raw is bool value ? value : Convert.ToBoolean(raw);
        // Convert.ChangeType rounds instead of truncating, so 2.7 read as int gives 3 and 2.5
        // gives 2. A value out of range, such as 300 read as byte, throws OverflowException.
        if (IsNumberType(type)) return Convert.ChangeType(raw, type);
        // The text form is parsed without regard to case, so "monday" matches a member named
        // Monday. Text that matches no member throws.
        if (type.IsEnum) return Enum.Parse(type, Bridge.Text(raw)!, ignoreCase: true);
        if (typeof(JsObject).IsAssignableFrom(type)) return raw as JSObject is { } instance ? JsObject.Wrap(type, instance) : null;
        if (type.IsArray) return ArrayFromJs(raw, type.GetElementType()!);
        // List<T> satisfies every list interface named in IsListType, so each of these targets is
        // filled with a new List<T> built from the converted array.
        if (type.IsGenericType && IsListType(type.GetGenericTypeDefinition()))
        {
            var element = type.GetGenericArguments()[0];
            var array = ArrayFromJs(raw, element);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element))!;
            foreach (var item in array) list.Add(item);
            return list;
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>)) return TaskFromJs(raw, type.GetGenericArguments()[0]);
        // A raw Task<object?> is a pending JavaScript result and is handed to Bridge.Settle.
        // Anything else, null included, gives a task that is already finished.
        if (type == typeof(Task)) return raw is Task<object?> task ? Bridge.Settle(task) : Task.CompletedTask;
        // Any other object target is filled by turning the JavaScript object into JSON text and
        // deserializing it with JsonOptions.
        if (raw is JSObject jsObject && !type.IsPrimitive) return JsonSerializer.Deserialize(Bridge.JsonStringify(jsObject), type, JsonOptions);
        return Convert.ChangeType(raw, type);
    }

    public static T FromJs<T>(object? raw) => (T)FromJs(raw, typeof(T))!;

    private static bool IsNumber(object value) => IsNumberType(value.GetType());

    private static bool IsNumberType(Type type) => type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort) || type == typeof(float) || type == typeof(double) || type == typeof(decimal);

    private static bool IsListType(Type definition) => definition == typeof(List<>) || definition == typeof(IList<>) || definition == typeof(IReadOnlyList<>) || definition == typeof(IEnumerable<>) || definition == typeof(ICollection<>) || definition == typeof(IReadOnlyCollection<>);

    private static Array ArrayFromJs(object raw, Type element)
    {
        var length = Bridge.Length(raw);
        var result = Array.CreateInstance(element, length);
        for (var i = 0; i < length; i++) result.SetValue(FromJs(Bridge.At(raw, i), element), i);
        return result;
    }

    private static object? TaskFromJs(object raw, Type result) => typeof(Values).GetMethod(nameof(Await), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(result).Invoke(null, new object[] { raw });

    private static async Task<T> Await<T>(object raw)
    {
        var settled = raw is Task<object?> task ? await Bridge.Settle(task) : raw;
        return FromJs<T>(settled);
    }

    /// <summary>
    /// The task is awaited before its result is read, so a faulted task throws here instead of
    /// producing a value. A plain Task, or one whose runtime result type is VoidTaskResult as async
    /// methods can produce, gives null.
    /// </summary>
    private static async Task<object?> Outcome(Task task)
    {
        await task;
        var type = task.GetType();
        if (!type.IsGenericType) return null;
        var result = type.GetProperty("Result")!;
        return result.PropertyType.Name == "VoidTaskResult" ? null : ToJs(result.GetValue(task));
    }

    private static JSObject DictionaryToJs(IDictionary dictionary)
    {
        var result = Bridge.NewObject();
        foreach (DictionaryEntry entry in dictionary) Bridge.Set(result, Convert.ToString(entry.Key)!, ToJs(entry.Value));
        return result;
    }

    private static JSObject ListToJs(IEnumerable list)
    {
        var values = new List<object?>();
        foreach (var item in list) values.Add(ToJs(item));
        return Bridge.NewArray(values.ToArray());
    }

    private static JSObject ObjectToJs(object value)
    {
        var result = Bridge.NewObject();
        foreach (var property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // Indexers are skipped because reading them needs index arguments. Properties whose
            // value is null are left out instead of being set to null.
            if (property.GetIndexParameters().Length != 0) continue;
            var item = property.GetValue(value);
            if (item is not null) Bridge.Set(result, LowerFirst(property.Name), ToJs(item));
        }
        return result;
    }

    /// <summary>
    /// Only the first character is lowered, so "WallTop" becomes "wallTop" and "URL" becomes "uRL".
    /// An empty name, or one that already starts in lowercase, is returned unchanged.
    /// </summary>
    internal static string LowerFirst(string name) => name.Length == 0 || char.IsLower(name[0]) ? name : char.ToLowerInvariant(name[0]) + name[1..];
}
