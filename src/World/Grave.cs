using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A grave in the world that can be dug up and reset.
/// </summary>
public class Grave : JsObject
{
    /// <summary>
    /// Wraps an existing runtime grave without creating one.
    /// </summary>
    public Grave(JSObject handle) : base(handle) { }

    /// <summary>
    /// Builds a new runtime grave, forwarding args in order to the JS constructor.
    /// </summary>
    public Grave(params object[] args) : base(Sdk.Construct("world", "Grave", args)) { }

    /// <summary>Every grave, optionally only those near a position.</summary>
    public static Grave[] All(object near = default)
        => Sdk.Call<Grave[]>("world", "Grave", "all", new object[] { Sdk.Optional(near) });

    /// <summary>
    /// Takes the id as-is, and here ids are strings, not numbers.
    /// </summary>
    public static Grave Get(object id)
        => Sdk.Call<Grave>("world", "Grave", "get", new object[] { id });

    /// <summary>The nearest grave to a position, optionally within a radius.</summary>
    public static Grave Nearest(object at, object radius = default)
        => Sdk.Call<Grave>("world", "Grave", "nearest", new object[] { at, Sdk.Optional(radius) });

    /// <summary>
    /// The JS number result arrives as double.
    /// </summary>
    public static double ResetAll()
        => Sdk.Call<double>("world", "Grave", "resetAll");

    /// <summary>
    /// Id is a string here, unlike the numeric ids on the other types.
    /// </summary>
    public string Id => GetMember<string>("id");
    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");
    /// <summary>
    /// Dug is read-only; change it with Dig or Reset.
    /// </summary>
    public bool Dug => GetMember<bool>("dug");

    /// <summary>The distance from a position.</summary>
    public double DistanceTo(object at)
        => CallMember<double>("distanceTo", new object[] { at });

    /// <summary>Dig it up; true if it now shows as dug.</summary>
    public bool Dig()
        => CallMember<bool>("dig");
    /// <summary>
    /// Returns the JS boolean result.
    /// </summary>
    public bool Reset()
        => CallMember<bool>("reset");
}
