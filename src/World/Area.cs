/*
 * Wraps one JavaScript Area object from the "world" module in a typed C# class. Static methods
 * find or create areas by passing the module, class and function names to Sdk.Call, and optional
 * arguments go through Sdk.Optional. Instance members read, write or call members of the wrapped
 * handle through GetMember, SetMember and CallMember, each naming the JavaScript member in camel
 * case. Members with only a getter, such as Id, Height or Players, cannot be changed through this
 * class.
 */
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json.Serialization;
using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Runtime;

namespace Rennolor.World;

public class Area : JsObject
{
    public Area(JSObject handle) : base(handle) { }
    /// <summary>
    /// This builds a new JavaScript Area through Sdk.Construct from the given arguments. The
    /// JSObject overload instead wraps an area that already exists.
    /// </summary>
    public Area(params object?[] args) : base(Sdk.Construct("world", "Area", args)) { }

    public static Area Create(object? definition = null) => Sdk.Call<Area>("world", "Area", "create", [Sdk.Optional(definition)]);

    /// <summary>
    /// The id is typed as object and handed over unchanged, although the Id property reads back as
    /// a string.
    /// </summary>
    public static Area GetById(object id) => Sdk.Call<Area>("world", "Area", "getById", [id]);

    public static Area[] GetAt(object position, object? dimension = null) => Sdk.Call<Area[]>("world", "Area", "getAt", [position, Sdk.Optional(dimension)]);

    public static Area[] AroundEntity(object body) => Sdk.Call<Area[]>("world", "Area", "aroundEntity", [body]);

    public static Area[] Nearby(object position, object radius, object? dimension = null) => Sdk.Call<Area[]>("world", "Area", "nearby", [position, radius, Sdk.Optional(dimension)]);

    public static Area[] TaggedWith(object label) => Sdk.Call<Area[]>("world", "Area", "taggedWith", [label]);

    public static Area[] All(object? kind = null) => Sdk.Call<Area[]>("world", "Area", "all", [Sdk.Optional(kind)]);

    public bool Exists => GetMember<bool>("exists");
    public string Id => GetMember<string>("id");
    /// <summary>
    /// JsValue members keep the JavaScript value unconverted, and Values.FromJs fills a JsValue
    /// target with the raw value.
    /// </summary>
    public JsValue Kind => GetMember<JsValue>("kind");
    public JsValue Type => GetMember<JsValue>("type");

    public string Name
    {
        get => GetMember<string>("name");
        set => SetMember("name", value);
    }

    public string[] Labels
    {
        get => GetMember<string[]>("labels");
        set => SetMember("labels", value);
    }

    public JsValue Metadata
    {
        get => GetMember<JsValue>("metadata");
        set => SetMember("metadata", value);
    }

    public bool Collision
    {
        get => GetMember<bool>("collision");
        set => SetMember("collision", value);
    }

    public bool WallBottom
    {
        get => GetMember<bool>("wallBottom");
        set => SetMember("wallBottom", value);
    }

    public bool WallTop
    {
        get => GetMember<bool>("wallTop");
        set => SetMember("wallTop", value);
    }

    public double WallThickness
    {
        get => GetMember<double>("wallThickness");
        set => SetMember("wallThickness", value);
    }

    public bool Enabled
    {
        get => GetMember<bool>("enabled");
        set => SetMember("enabled", value);
    }

    public double? Dimension
    {
        get => GetMember<double?>("dimension");
        set => SetMember("dimension", value);
    }

    public Vector3 Position
    {
        get => GetMember<Vector3>("position");
        set => SetMember("position", value);
    }

    public Quaternion Rotation
    {
        get => GetMember<Quaternion>("rotation");
        set => SetMember("rotation", value);
    }

    public double Height => GetMember<double>("height");
    public string Location => GetMember<string>("location");
    public JsValue Bounds => GetMember<JsValue>("bounds");
    public Area[] Members => GetMember<Area[]>("members");

    public string LockKey
    {
        get => GetMember<string>("lockKey");
        set => SetMember("lockKey", value);
    }

    /// <summary>
    /// Locking goes through this call instead of a property setter, and the result is read as a
    /// number.
    /// </summary>
    public double SetLocked(object locked) => CallMember<double>("setLocked", [locked]);

    public JsValue Doors => GetMember<JsValue>("doors");
    /// <summary>
    /// Players and Occupants come back as arrays of typed wrappers, Player and Entity, instead of
    /// raw values.
    /// </summary>
    public Player[] Players => GetMember<Player[]>("players");
    public Entity[] Occupants => GetMember<Entity[]>("occupants");

    public bool Contains(object position) => CallMember<bool>("contains", [position]);
    public bool HoldsEntity(object body) => CallMember<bool>("holdsEntity", [body]);
    public JsValue HerbsWithin(object? dimension = null) => CallMember<JsValue>("herbsWithin", [Sdk.Optional(dimension)]);
    public double ClearHerbs(object? dimension = null) => CallMember<double>("clearHerbs", [Sdk.Optional(dimension)]);
    public double RegrowHerbs(object? dimension = null) => CallMember<double>("regrowHerbs", [Sdk.Optional(dimension)]);
    public bool SetShape(object definition) => CallMember<bool>("setShape", [definition]);
    public bool Destroy() => CallMember<bool>("destroy", []);
}
