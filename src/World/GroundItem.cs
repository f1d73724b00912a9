using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A collectable item lying on the ground in the world, placed at a position with an orientation,
/// in a dimension and map.
/// </summary>
public class GroundItem : Rennolor.Players.Entity
{
    /// <summary>
    /// Wraps an existing runtime ground item without spawning one.
    /// </summary>
    public GroundItem(JSObject handle) : base(handle) { }

    /// <summary>
    /// Builds a new runtime ground item, forwarding args in order to the JS constructor.
    /// </summary>
    public GroundItem(params object[] args) : base(Sdk.Construct("world", "GroundItem", args)) { }

    /// <summary>Place a ground item; everything but the item is optional.</summary>
    public static GroundItem Spawn(object item, object position = default, object orientation = default, object amount = default, object dimension = default, object properties = default, object map = default)
        => Sdk.Call<GroundItem>("world", "GroundItem", "spawn", new object[] { item, Sdk.Optional(position), Sdk.Optional(orientation), Sdk.Optional(amount), Sdk.Optional(dimension), Sdk.Optional(properties), Sdk.Optional(map) });

    /// <summary>Every ground item in the world.</summary>
    public static GroundItem[] All()
        => Sdk.Call<GroundItem[]>("world", "GroundItem", "all");

    /// <summary>A ground item by its numeric id, or <c>null</c> if none.</summary>
    public static GroundItem GetById(object id)
        => Sdk.Call<GroundItem>("world", "GroundItem", "getById", new object[] { id });

    /// <summary>Destroy them all (optionally in one dimension). Returns the count destroyed.</summary>
    public static double DestroyAll(object dimension = default)
        => Sdk.Call<double>("world", "GroundItem", "destroyAll", new object[] { Sdk.Optional(dimension) });

    /// <summary>Its current position.</summary>
    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");

    /// <summary>Its current orientation.</summary>
    public Rennolor.Math.Quaternion Rotation => GetMember<Rennolor.Math.Quaternion>("rotation");

    /// <summary>Whether it has come to rest.</summary>
    public bool Resting => GetMember<bool>("resting");

    /// <summary>
    /// Read-only; the wrapper gives no way to set who left it.
    /// </summary>
    public Rennolor.Players.Player LeftBy => GetMember<Rennolor.Players.Player>("leftBy");

    /// <summary>The player it's visible to only, <c>null</c> for everyone.</summary>
    public Rennolor.Players.Player VisibleTo => GetMember<Rennolor.Players.Player>("visibleTo");

    /// <summary>
    /// Takes one player, matching VisibleTo, which is a single player rather than an array as on
    /// Prop.
    /// </summary>
    public void ShowOnlyTo(object player)
        => CallMember("showOnlyTo", new object[] { player });

    /// <summary>
    /// Returns nothing, so success cannot be read from this call.
    /// </summary>
    public void Destroy() => CallMember("destroy");

    /// <summary>
    /// Ids arrive as double, exact up to 2^53.
    /// </summary>
    public double Id => GetMember<double>("id");

    public string ItemClass => GetMember<string>("itemClass");
    /// <summary>
    /// Amount is a JS number, so it may carry a fraction.
    /// </summary>
    public double Amount => GetMember<double>("amount");

    /// <summary>
    /// Quality and Health are read-only numbers; no setter exists here.
    /// </summary>
    public double Quality => GetMember<double>("quality");
    public double Health => GetMember<double>("health");
    public string Map => GetMember<string>("map");
    /// <summary>
    /// Read-only; each read queries the JS object afresh.
    /// </summary>
    public bool Carryable => GetMember<bool>("carryable");
    public double Dimension => GetMember<double>("dimension");
    public string Name => GetMember<string>("name");

}
